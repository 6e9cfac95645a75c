// Stand-in for the phone platform's part in running a MAUI app (there is no platform on this
// build): it gives the application and its window a handler with the app's services, creates the
// window and delivers its lifecycle, and creates a tab's page when the tab is drawn. The host and
// the tests start the app through it.
using Microsoft.Extensions.DependencyInjection;

namespace Stubs.Device;

public static class PhonePlatform
{
    /// <summary>
    /// Creates the app's window through the app (CreateWindow, as on a phone) and delivers its
    /// creation, which starts the app (OnStart).
    /// </summary>
    public static Window Launch(MauiApp mauiApp)
    {
        var context = new MauiContext(mauiApp.Services);
        var application = (Application)mauiApp.Services.GetRequiredService<IApplication>();
        application.Handler = new PlatformHandler(context);
        var window = (Window)((IApplication)application).CreateWindow(new ActivationState(context));
        window.Handler = new PlatformHandler(context);
        ((IWindow)window).Created();
        ((IWindow)window).Activated();
        return window;
    }

    /// <summary>
    /// The platform creates a tab's page when it draws the tab.
    /// </summary>
    public static void CreateShownTab()
    {
        if (Shell.Current?.CurrentItem?.CurrentItem?.CurrentItem is IShellContentController content)
        {
            content.GetOrCreateContent();
        }
    }

    /// <summary>
    /// A finger on the tab bar: the tab comes back as it was left, and is drawn. False when no tab
    /// has that route.
    /// </summary>
    public static bool ShowTab(string route)
    {
        var tabs = Shell.Current.CurrentItem;
        var tab = tabs.Items.FirstOrDefault(section => section.CurrentItem?.Route == route || section.Route == route);
        if (tab == null)
        {
            return false;
        }

        ((IShellItemController)tabs).ProposeSection(tab);
        CreateShownTab();
        return true;
    }

    /// <summary>
    /// The platform's handler of the application and the window: it hands the app its services.
    /// </summary>
    private sealed class PlatformHandler(IMauiContext context) : IElementHandler
    {
        public object? PlatformView => null;
        public IElement? VirtualView { get; private set; }
        public IMauiContext? MauiContext => context;
        public void SetMauiContext(IMauiContext mauiContext) { }
        public void SetVirtualView(IElement view) => VirtualView = view;
        public void UpdateValue(string property) { }
        public void Invoke(string command, object? args = null) { }
        public void DisconnectHandler() { }
    }
}
