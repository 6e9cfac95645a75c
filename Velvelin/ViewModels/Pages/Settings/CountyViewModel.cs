using CommunityToolkit.Mvvm.ComponentModel;

namespace Velvelin.ViewModels.Pages.Settings;

/// <summary>
/// One county's switch on the subscriptions page.
/// </summary>
public partial class CountyViewModel : ObservableObject
{
    public int Id { get; set; }

    public string Name { get; set; }

    [ObservableProperty]
    private bool _checked;

    /// <summary>
    /// Set while the all-counties switch changes this county, so its own toggle event is skipped.
    /// </summary>
    public bool ToggledByAllCounties { get; set; }
}
