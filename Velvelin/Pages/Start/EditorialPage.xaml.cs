/*
 * Page that passes its view model to the base page and builds its XAML.
 */
using Velvelin.ViewModels.Pages.Start;

namespace Velvelin.Pages.Start;

public partial class EditorialPage : BasePage<EditorialPageViewModel>
{
    public EditorialPage(EditorialPageViewModel viewModel)
        : base(viewModel)
    {
        // Runs after the base constructor has received the view model.
        this.InitializeComponent();
    }
}
