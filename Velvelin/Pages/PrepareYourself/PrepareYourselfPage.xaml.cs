/*
 * Receives its view model by constructor injection and passes it to the generic base page.
 */
using Velvelin.ViewModels.Pages.PrepareYourself;

namespace Velvelin.Pages.PrepareYourself;

public partial class PrepareYourselfPage : BasePage<PrepareYourselfPageViewModel>
{
    public PrepareYourselfPage(PrepareYourselfPageViewModel viewModel) : base(viewModel)
    {
        // Builds the controls declared in this page's XAML markup.
        InitializeComponent();
    }
}
