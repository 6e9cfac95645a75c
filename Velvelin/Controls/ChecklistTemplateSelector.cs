/*
 * Chooses a data template per checklist item: expandable view models get ExpandableTemplate, all
 * others RegularTemplate.
 */
using Velvelin.ViewModels;

namespace Velvelin.Controls;

public class ChecklistTemplateSelector : DataTemplateSelector
{
    public DataTemplate RegularTemplate { get; set; }
    public DataTemplate ExpandableTemplate { get; set; }

    protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
    {
        // Null or non-ChecklistViewModel items throw rather than fall back to a template.
        if (item is not ChecklistViewModel vm) throw new ArgumentException("Item must be a ChecklistViewModel.", nameof(item));
        return vm.IsExpandable ? ExpandableTemplate : RegularTemplate;
    }
}
