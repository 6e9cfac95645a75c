using Velvelin.ViewModels.Base;

namespace Velvelin.ViewModels.Pages;

/// <summary>
/// View model of a page; BasePage forwards the page's lifecycle to it.
/// </summary>
public abstract class BasePageViewModel : ViewModelBase
{
    public virtual void OnAppearing()
    {
    }

    public virtual void OnDisappearing()
    {
    }

    /// <summary>
    /// The app came back to the foreground while this page was shown.
    /// </summary>
    public virtual void OnResume()
    {
    }

    public virtual void OnConnectivityChanged(NetworkAccess networkAccess)
    {
    }
}
