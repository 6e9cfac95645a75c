/*
 * Passes the injected view model to the base page, then builds the layout.
 */
using Velvelin.ViewModels.Pages.Start;

namespace Velvelin.Pages.Start;

public partial class NewsPage : BasePage<NewsPageViewModel>
{
	public NewsPage(NewsPageViewModel viewModel)
		: base(viewModel)
	{
		InitializeComponent();
    }
}
