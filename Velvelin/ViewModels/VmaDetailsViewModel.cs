/*
 * VMA detail data with published and updated dates, sender, web and body links.
 */
using Velvelin.Resources.Translations;

namespace Velvelin.ViewModels;

public class VmaDetailsViewModel : StartPageDetailsViewModel
{
    public DateTime Published { get; set; }
    public DateTime Updated { get; set; }
    public string SenderName { get; set; }
    public string Web { get; set; }

    public ICollection<LinkListItemViewModel> BodyLinks { get; set; }

    /// <summary>
    /// Unlike the news help text, this has no date or county; the Preamble follows the open-detail
    /// text after a space, not a period.
    /// </summary>
    public string HelpText =>
        $"{Headline}. {AppResources.button}. {AppResources.open_detail} {Preamble}.";
}
