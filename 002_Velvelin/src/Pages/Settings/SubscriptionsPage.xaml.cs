using Velvelin.ViewModels.Pages.Settings;

namespace Velvelin.Pages.Settings;

public partial class SubscriptionsPage : BasePage<SubscriptionsPageViewModel>
{
    public SubscriptionsPage(SubscriptionsPageViewModel viewModel) : base(viewModel)
    {
        InitializeComponent();
    }
}
