/*
 * Models a top story from the content API: its text, image, video id and facts, the areas it
 * applies to, and separate lists of main content blocks, checklists, links and preparedness-page
 * references.
 */
namespace BusinessLogic.Integration.VelvelinV3Client.Models;

public class TopStory
{
    public string Id { get; set; } = "";
    public string? Headline { get; set; }
    public string? Preamble { get; set; }
    public string? BodyText { get; set; }
    public DateTimeOffset ChangedDate { get; set; }
    public string? ImageLink { get; set; }
    public string? ImageCaption { get; set; }
    public string? YoutubeId { get; set; }
    public string? VideoCaption { get; set; }
    public string? Facts { get; set; }
    public ICollection<GeoArea> Area { get; set; } = new List<GeoArea>();
    /// <summary>
    /// Each block holds HTML text, a checklist or both, in the order they are shown.
    /// </summary>
    public ICollection<MainContentModel> MainContent { get; set; } = new List<MainContentModel>();
    public ICollection<ChecklistBlock> Checklist { get; set; } = new List<ChecklistBlock>();
    public ICollection<Link> Links { get; set; } = new List<Link>();
    public ICollection<FeaturePage> FeaturePages { get; set; } = new List<FeaturePage>();
}
