using Velvelin.Resources.Translations;

namespace Velvelin.ViewModels;

/// <summary>
/// An editorial item: the start page's carousel card and the editorial page.
/// </summary>
public class EditorialDetailsViewModel : StartPageDetailsViewModel
{
    public DateTimeOffset ChangedDate { get; set; }
    public string ImageLink { get; set; }
    public string ImageCaption { get; set; }
    public GraphicInfoViewModel Layout { get; set; }
    public ICollection<LinkListItemViewModel> Links { get; set; }
    public ICollection<InternalLinkListItemViewModel> FeaturePages { get; set; }

    /// <summary>
    /// This is the screen reader text of the carousel card.
    /// </summary>
    public string HelpText =>
        $"{AppResources.velvelin_announces}. {Headline}. {Preamble}. {AppResources.button}. {AppResources.open_detail}.";
}
