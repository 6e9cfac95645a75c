using Velvelin.ViewModels.Pages.Settings;

namespace Velvelin.Pages.Settings;

public partial class SubscriptionsPage : BasePage<SubscriptionsPageViewModel>
{
    public SubscriptionsPage(SubscriptionsPageViewModel viewModel) : base(viewModel)
    {
        InitializeComponent();
    }

    /// <summary>
    /// A county's switch hands its county to the view model's command. A row's switch is toggled
    /// before its bindings reach a behaviour, so the event is passed on here with the switch's county.
    /// </summary>
    private void OnCountyToggled(object? sender, ToggledEventArgs e)
    {
        if (sender is BindableObject { BindingContext: CountyViewModel county })
        {
            ViewModel.CountyToggledCommand.Execute(county);
        }
    }
}
