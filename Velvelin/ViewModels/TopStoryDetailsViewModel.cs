/*
 * Data holder for a top story's details. It extends the start page details base with image,
 * caption, facts, an optional video, and collections for main content, checklist, links and
 * feature pages. It holds no logic.
 */
namespace Velvelin.ViewModels;

public class TopStoryDetailsViewModel : StartPageDetailsViewModel
{
    /// <summary>
    /// The preamble cut to 148 characters and an ellipsis, for short listings.
    /// </summary>
    public string PreambleShort { get; set; }
    public DateTimeOffset ChangedDate { get; set; }
    public string ImageLink { get; set; }
    public string ImageCaption { get; set; }
    public string Facts { get; set; }
    public VideoViewModel? Video { get; set; }
    public ICollection<MainContentViewModel> MainContent { get; set; }
    public ICollection<ChecklistViewModel> Checklist { get; set; }
    public ICollection<LinkListItemViewModel> Links { get; set; }
    public ICollection<InternalLinkListItemViewModel> FeaturePages { get; set; }
}
