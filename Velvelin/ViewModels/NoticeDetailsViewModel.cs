/*
 * Holds a notice for its card and its details page: date, image, sender, drawing layout, web links
 * and preparedness-page links. It also builds a screen reader text from translated phrases, the
 * county and the headline.
 */
using Velvelin.Resources.Translations;

namespace Velvelin.ViewModels;

public class NoticeDetailsViewModel : StartPageDetailsViewModel
{
    public DateTimeOffset ChangedDate { get; set; }
    public string ImageLink { get; set; }
    public string ImageCaption { get; set; }
    public string SenderName { get; set; }
    public GraphicInfoViewModel Layout { get; set; }
    public ICollection<LinkListItemViewModel> Links { get; set; }
    public ICollection<InternalLinkListItemViewModel> FeaturePages { get; set; }

    /// <summary>
    /// This is the screen reader text, with the date relative to today.
    /// </summary>
    public string HelpText =>
        $"{AppResources.notice}: {ChangedDate.DateTime.ToTodayYesterdayDateString()}. {AppResources.applies_to}. {County}. {Headline}. {AppResources.button}. {AppResources.open_detail}.";
}
