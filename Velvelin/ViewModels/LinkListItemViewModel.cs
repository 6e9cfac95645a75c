/*
 * List item that adds an ExternalLink value to the inherited display fields.
 */
using Velvelin.Navigation;

namespace Velvelin.ViewModels;

public class LinkListItemViewModel : ListItemViewModel
{
    public ExternalLink Urls { get; set; }
}
