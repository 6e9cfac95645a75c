/*
 * A link as the content API sends it: shown text and address.
 */
namespace BusinessLogic.Integration.VelvelinV3Client.Models;

public class Link
{
    public string? Text { get; set; }
    public string? Url { get; set; }
}
