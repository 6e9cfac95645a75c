/*
 * Chooses a data template for each start page list entry from its view model's content type,
 * mapping each type to one of eight settable templates.
 */
using Velvelin.ViewModels;

namespace Velvelin.Pages.Start;

public class StartPageListItemTemplateSelector : DataTemplateSelector
{
    /// <summary>
    /// Templates are set from outside; an unset one yields null for its content type.
    /// </summary>
    public DataTemplate VmaItemTemplate { get; set; }
    public DataTemplate NewsItemTemplate { get; set; }
    public DataTemplate NoticeItemTemplate { get; set; }
    public DataTemplate EditorialItemLeftTemplate { get; set; }
    public DataTemplate EditorialItemRightTemplate { get; set; }
    public DataTemplate TopStoryItemTemplate { get; set; }
    public DataTemplate TitleItemTemplate { get; set; }
    public DataTemplate DividerItemTemplate { get; set; }

    protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
    {
        // Any other item, null included, gets null rather than an error.
        if (item is not StartPageContentViewModel viewModel)
        {
            return null;
        }
        // Editorial top maps to the left template, and editorial bottom to the right one.
        return viewModel.Type switch
        {
            StartContentType.ImportantMessage => VmaItemTemplate,
            StartContentType.EditorialTop => EditorialItemLeftTemplate,
            StartContentType.EditorialBottom => EditorialItemRightTemplate,
            StartContentType.News => NewsItemTemplate,
            StartContentType.PublicNotice => NoticeItemTemplate,
            StartContentType.TopStory => TopStoryItemTemplate,
            StartContentType.SectionHeader => TitleItemTemplate,
            StartContentType.Divider => DividerItemTemplate,
            _ => throw new System.Exception("Unknown content type " + viewModel.Type)
        };
    }
}
