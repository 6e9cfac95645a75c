/*
 * Settings about page code-behind that passes its view model to the base page, then builds its
 * XAML-defined UI.
 */
using Velvelin.Resources.Translations;
using Velvelin.ViewModels.Pages.Settings;

namespace Velvelin.Pages.Settings;

public partial class AboutPage : BasePage<AboutPageViewModel>
{
	public AboutPage(AboutPageViewModel viewModel) : base(viewModel)
	{
		InitializeComponent();
	}
}
