/*
 * List item that adds an Id and an InternalLinkType to the inherited display fields.
 */
namespace Velvelin.ViewModels;

public class InternalLinkListItemViewModel : ListItemViewModel
{
    public string Id { get; set; }
    public InternalLinkType Type { get; set; }
}
