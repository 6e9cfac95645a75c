using Velvelin.ViewModels.Pages;

namespace Velvelin.Pages;

/// <summary>
/// A page bound to its view model, which it gets through the constructor. The pages' XAML names it
/// with x:TypeArguments.
/// </summary>
public abstract class BasePage<TViewModel> : BasePage where TViewModel : BasePageViewModel
{
    protected BasePage(TViewModel viewModel)
    {
        BindingContext = viewModel;
    }

    protected TViewModel ViewModel => (TViewModel)BindingContext;
}
