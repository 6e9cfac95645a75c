/*
 * Models a news item from the content API, with the areas it applies to and two separate link
 * lists, BodyLinks and Links, each starting empty.
 */
namespace BusinessLogic.Integration.VelvelinV3Client.Models;

public class News
{
    public string Identifier { get; set; } = "";
    public string? Headline { get; set; }
    public string? Preamble { get; set; }
    public string? BodyText { get; set; }
    /// <summary>
    /// Published is a DateTime, unlike the DateTimeOffset ChangedDate of notices and top stories.
    /// </summary>
    public DateTime Published { get; set; }
    public string? ImageLink { get; set; }
    public string? ImageCaption { get; set; }
    public string? Web { get; set; }
    public string? SenderName { get; set; }
    public ICollection<GeoArea> Area { get; set; } = new List<GeoArea>();
    public ICollection<Link> BodyLinks { get; set; } = new List<Link>();
    public ICollection<Link> Links { get; set; } = new List<Link>();
}
