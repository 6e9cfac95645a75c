/*
 * Chooses each settings list entry's data template by its view model type, using one of two
 * templates assigned from outside.
 */
using Velvelin.ViewModels.Pages.Settings;

namespace Velvelin.Pages.Settings;

public class SettingsListTemplateSelector: DataTemplateSelector {
    public DataTemplate InternalItemTemplate { get; set; }
    public DataTemplate ExternalItemTemplate { get; set; }

    protected override DataTemplate OnSelectTemplate(object item, BindableObject container) {
        // Any other item type throws rather than falling back, so each new item kind needs its own
        // case here.
        return item switch {
            InternalSettingsItemViewModel => InternalItemTemplate,
            ExternalSettingsItemViewModel => ExternalItemTemplate,
            _ => throw new ArgumentOutOfRangeException(nameof(item))
        };
    }
}
