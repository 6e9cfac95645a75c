/*
 * A checklist as the content API sends it: title, preamble and bullet lines.
 */
namespace BusinessLogic.Integration.VelvelinV3Client.Models;

public class ChecklistBlock
{
    public string? Title { get; set; }
    public string? Preamble { get; set; }
    public ICollection<string> Bullets { get; set; } = new List<string>();
}
