/*
 * Holds one preparedness page's content for its details screen. It is filled by mapping the stored
 * page.
 */
namespace Velvelin.ViewModels.Pages.PrepareYourself;

public class PrepareYourselfDetailsViewModel
{
    public string Id { get; set; }
    public DateTimeOffset ChangedDate { get; set; }
    public string Headline { get; set; }
    public string Preamble { get; set; }
    public string BodyText { get; set; }
    public string ImageLink { get; set; }
    public string ImageCaption { get; set; }
    /// <summary>
    /// Video is the only property declared nullable, so a page may have no video.
    /// </summary>
    public VideoViewModel? Video { get; set; }
    public IList<ChecklistViewModel> Checklist { get; set; }
    public string Facts { get; set; }
    public ICollection<LinkListItemViewModel> Links { get; set; }
}
