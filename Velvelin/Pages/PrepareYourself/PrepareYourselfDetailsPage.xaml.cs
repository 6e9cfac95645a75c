/*
 * Code-behind for a page that takes its view model from the caller and passes it to the base
 * constructor.
 */
using Velvelin.Controls;
using Velvelin.ViewModels.Pages.PrepareYourself;

namespace Velvelin.Pages.PrepareYourself
{
	public partial class PrepareYourselfDetailsPage : BasePage<PrepareYourselfDetailsPageViewModel>
	{
		public PrepareYourselfDetailsPage(PrepareYourselfDetailsPageViewModel viewModel)
			: base(viewModel)
		{
			// Builds the XAML-declared controls; the base constructor has already received the
			// view model before this runs.
			InitializeComponent();
		}
	}
}
