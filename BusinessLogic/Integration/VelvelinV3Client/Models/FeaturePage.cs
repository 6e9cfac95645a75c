namespace BusinessLogic.Integration.VelvelinV3Client.Models;

/// <summary>
/// A reference to a preparedness page, shown as an internal link.
/// </summary>
public class FeaturePage
{
    public string Id { get; set; } = "";
    public string? Title { get; set; }
}
