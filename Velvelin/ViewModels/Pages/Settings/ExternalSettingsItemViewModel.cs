using Velvelin.Navigation;

namespace Velvelin.ViewModels.Pages.Settings;

/// <summary>
/// A settings row that opens an address outside the app.
/// </summary>
public class ExternalSettingsItemViewModel
{
    public string Title { get; set; }
    public string Icon { get; set; }
    public ExternalLink Urls { get; set; }
}
