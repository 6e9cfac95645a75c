namespace Velvelin.Navigation;

/// <summary>
/// Contract for shell navigation, in-app browser handling, link opening and sharing. The Route enum
/// below keys every named navigation; callers pass its members rather than raw strings except
/// through the string overload, which expects '//' for routes outside the current page's children.
/// The two params overloads differ only in value type: string values become query parameters,
/// object values can carry non-string data. The ExternalLink overload tries several addresses in
/// turn and reports false only when none opens.
/// </summary>
public interface INavigationService
{
    /// <summary>
    /// Get the reference to the browser delegate.
    /// </summary>
    IBrowserDelegate BrowserDelegate { get; set; }

    /// <summary>
    /// Register view routes.
    /// </summary>
    void RegisterRoutes();

    /// <summary>
    /// Get the string value of the route.
    /// </summary>
    /// <param name="routeKey">The route to get the value of.</param>
    /// <returns>The route value.</returns>
    string GetRoute(Route routeKey);

    /// <summary>
    /// Navigate to a view.
    /// </summary>
    /// <param name="routeKey">The key of the view to navigate to.</param>
    Task NavigateToAsync(Route routeKey);

    /// <summary>
    /// Navigate to a view using query parameters.
    /// </summary>
    /// <param name="routeKey">The key of the view to navigate to.</param>
    /// <param name="parameters">The list of query parameters.</param>
    Task NavigateToAsync(Route routeKey, params KeyValuePair<string, string>[] parameters);

    /// <summary>
    /// Navigate to a view using query parameters.
    /// </summary>
    /// <param name="routeKey">The key of the view to navigate to.</param>
    /// <param name="parameters">The list of query parameters.</param>
    Task NavigateToAsync(Route routeKey, params KeyValuePair<string, object>[] parameters);

    /// <summary>
    /// Navigate to a view using route.
    /// </summary>
    /// <param name="route">The route of the view to navigate to.</param>
    /// <remarks>The route must be preceded by '//' if it is not child of current page.</remarks>
    Task NavigateToAsync(string route);

    /// <summary>
    /// Dismiss the current modal view.
    /// </summary>
    /// <remarks>The current view must be modal.</remarks>
    Task CloseModalAsync();

    /// <summary>
    /// Opens an official link in the operating system.
    /// </summary>
    /// <param name="url">The url to open.</param>
    /// <returns>Whether the link could be opened.</returns>
    Task<bool> OpenUrlAsync(string url);

    /// <summary>
    /// Opens an official link in the operating system.
    /// </summary>
    /// <param name="urls">The ExternalLink object to open.</param>
    /// <returns>Whether the link could be opened.</returns>
    /// <remarks>Uses a set of multiple URLs to iterate over to determine which is successful.</remarks>
    Task<bool> OpenUrlAsync(ExternalLink urls);

    /// <summary>
    /// Using the share dialog, share a url.
    /// </summary>
    /// <param name="url">The shared url.</param>
    Task ShareUrlAsync(string url);

    /// <summary>
    /// Using the share dialog, share a file.
    /// </summary>
    /// <param name="filePath">The path to the file.</param>
    Task ShareFileAsync(string filePath);

    /// <summary>
    /// Opens the OS settings for the App.
    /// </summary>
    void OpenAppSettings();
}

/// <summary>
/// The available layouts to navigate to.
/// </summary>
public enum Route
{
    /// <summary>
    /// The onboarding page.
    /// </summary>
    Onboarding,

    /// <summary>
    /// The start page.
    /// </summary>
    Start,

    /// <summary>
    /// The page for Viktigt meddelande.
    /// </summary>
    Vma,

    /// <summary>
    /// The page for News
    /// </summary>
    News,

    /// <summary>
    /// The page for Notice
    /// </summary>
    Notice,

    /// <summary>
    /// The page for Redaktionella inlägg
    /// </summary>
    Editorial,

    /// <summary>
    /// The page for Toppnyhet
    /// </summary>
    TopStory,

    /// <summary>
    /// The page for Förbered dig
    /// </summary>
    PrepareYourself,

    /// <summary>
    /// The page for Förbered dig details page
    /// </summary>
    PrepareYourselfDetails,

    /// <summary>
    /// The view to navigate to the settings.
    /// </summary>
    Settings,

    /// <summary>
    /// The page for Mina prenumerationer
    /// </summary>
    Subscriptions,

    /// <summary>
    /// The page for Om Velvelin
    /// </summary>
    About,

    /// <summary>
    /// The page for Not found
    /// </summary>
    NotFound,

    /// <summary>
    /// The page for Testinställningar, reached from settings in test mode.
    /// </summary>
    TestSettings
}
