/*
 * Models a preparedness page in the content API's shape, with nested checklist blocks and links
 * whose lists start empty.
 */
using BusinessLogic.Integration.VelvelinV3Client.Enums;

namespace BusinessLogic.Integration.VelvelinV3Client.Models;

/// <summary>
/// A preparedness page as the API serves it; the app stores it locally.
/// </summary>
public class Feature
{
    public string Id { get; set; } = "";
    /// <summary>
    /// The section is an enum here; the stored PrepareYourselfDto keeps it as an int.
    /// </summary>
    public FeatureSectionV3 FeatureSection { get; set; }
    public string? Headline { get; set; }
    public string? Preamble { get; set; }
    public string? BodyText { get; set; }
    public string? ImageLink { get; set; }
    public string? ImageCaption { get; set; }
    public string? VideoUrl { get; set; }
    public string? VideoCaption { get; set; }
    public string? YoutubeId { get; set; }
    public ICollection<ChecklistBlock> Checklist { get; set; } = new List<ChecklistBlock>();
    public string? Facts { get; set; }
    public ICollection<Link> Links { get; set; } = new List<Link>();
    public DateTimeOffset ChangedDate { get; set; }
    /// <summary>
    /// The preparedness list sorts the pages by this value.
    /// </summary>
    public int SortOrder { get; set; }
}
