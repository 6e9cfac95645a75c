/*
 * News detail data that adds publishing, image, sender and link fields to the shared start-page
 * detail base, plus a computed help text.
 */
using Velvelin.Helpers;
using Velvelin.Resources.Translations;

namespace Velvelin.ViewModels;

public class NewsDetailsViewModel : StartPageDetailsViewModel
{
    public DateTime Published { get; set; }

    public string ImageLink { get; set; }
    public string ImageCaption { get; set; }
    public string Web { get; set; }
    public string SenderName { get; set; }
    public ICollection<LinkListItemViewModel> BodyLinks { get; set; }
    public ICollection<LinkListItemViewModel> Links { get; set; }

    /// <summary>
    /// Built again on every read from localized AppResources strings, the published date, and the
    /// inherited County and Headline, giving a sentence sequence ending with the button and
    /// open-detail texts.
    /// </summary>
    public string HelpText =>
        $"{AppResources.published}: {Published.ToTodayYesterdayDateString()}. {AppResources.applies_to}. {County}. {Headline}. {AppResources.button}. {AppResources.open_detail}.";
}
