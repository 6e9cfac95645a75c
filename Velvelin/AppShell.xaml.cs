using Velvelin.Navigation;
using Velvelin.Pages;
using Velvelin.Pages.Settings;
using Velvelin.Pages.PrepareYourself;
using Velvelin.Pages.Start;
using Velvelin.Resources.Translations;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Networking;

namespace Velvelin;

public partial class AppShell : IBrowserDelegate
{
    public AppShell(INavigationService navigationService)
    {
        InitializeComponent();

        navigationService.RegisterRoutes();
        navigationService.BrowserDelegate = this;

        // Shell uses routing for items. Because we set the nav button across views, it does not recognize route change,
        // and the target view will never be triggered. Therefore, we trim the routes since they are not needed for the navigation habit.
        Start.Route = navigationService.GetRoute(Route.Start).TrimStart('/');
        PrepareYourself.Route = navigationService.GetRoute(Route.PrepareYourself).TrimStart('/');
        Settings.Route = navigationService.GetRoute(Route.Settings).TrimStart('/');
    }

    public void OnResume()
    {
        // Lifecycle events reach only pages deriving from BasePage. Any other current page ignores
        // them.
        if (CurrentPage is BasePage basePage)
            basePage.OnResume();
    }

    public void OnConnectivityChanged(NetworkAccess networkAccess)
    {
        if (CurrentPage is BasePage basePage)
        {
            basePage.OnConnectivityChanged(networkAccess);
        }
    }

    public void OnRequestedThemeChanged(AppTheme requestedTheme)
    {
        if (CurrentPage is BasePage basePage)
        {
            basePage.OnRequestedThemeChanged(requestedTheme);
        }
    }

    public void BrowserOpening()
    {
    }

    public void BrowserOpened()
    {
    }

    public void BrowserOpenFailed()
    {
    }
}
