/*
 * Page that passes its injected view model to the base page, then builds its XAML layout.
 */
using Velvelin.ViewModels.Pages.Start;

namespace Velvelin.Pages.Start;
public partial class VmaPage : BasePage<VmaPageViewModel>
{
    public VmaPage(VmaPageViewModel viewModel)
        : base(viewModel)
    {
        InitializeComponent();
    }
}
