/*
 * Settings page that takes its view model in the constructor and loads its XAML layout.
 */
using Velvelin.ViewModels.Pages.Settings;

namespace Velvelin.Pages.Settings;

public partial class SettingsPage : BasePage<SettingsPageViewModel>
{
	public SettingsPage(SettingsPageViewModel viewModel) : base(viewModel)
	{
		InitializeComponent();
	}
}
