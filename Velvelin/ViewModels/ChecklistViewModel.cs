/*
 * Plain data holder for a checklist: a title, a preamble, its bullet items, and an expandable
 * flag.
 */
namespace Velvelin.ViewModels;

public class ChecklistViewModel
{
    public string Title { get; set; }
    public string Preamble { get; set; }

    public IList<ListItemViewModel> Bullets { get; set; }

    public bool IsExpandable { get; set; }
}
