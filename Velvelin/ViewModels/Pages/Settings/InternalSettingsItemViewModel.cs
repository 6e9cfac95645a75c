using Velvelin.Navigation;

namespace Velvelin.ViewModels.Pages.Settings;

/// <summary>
/// A settings row that opens one of the app's own pages.
/// </summary>
public class InternalSettingsItemViewModel
{
    public string Title { get; set; }
    public string Icon { get; set; }
    public Route Route { get; set; }
}
