/*
 * Defines an iOS-only attached NavigationTitle string for MAUI pages, which can be read or written
 * through static accessors on any BindableObject or through fluent extension methods on the page's
 * iOS configuration.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;

namespace Velvelin.PlatformConfiguration.iOS;

public static class Page
{
    // Property to override navigation title
    public static readonly BindableProperty NavigationTitleProperty =
        BindableProperty.Create(
            "NavigationTitle",
            typeof(string),
            typeof(Page),
            null);

    /// <summary>
    /// Yields null when no title was set, because the property's default is null.
    /// </summary>
    public static string GetNavigationTitle(BindableObject element) => (string)element.GetValue(NavigationTitleProperty);
    
    public static void SetNavigationTitle(BindableObject element, string value) => 
        element.SetValue(NavigationTitleProperty, value);
    
    public static string NavigationTitle(this IPlatformElementConfiguration<Microsoft.Maui.Controls.PlatformConfiguration.iOS, Microsoft.Maui.Controls.Page> config)
        => GetNavigationTitle(config.Element);
    
    public static IPlatformElementConfiguration<Microsoft.Maui.Controls.PlatformConfiguration.iOS, Microsoft.Maui.Controls.Page> SetNavigationTitle(
        this IPlatformElementConfiguration<Microsoft.Maui.Controls.PlatformConfiguration.iOS, Microsoft.Maui.Controls.Page> config, string value)
    {
        SetNavigationTitle(config.Element, value);
        // Returning the configuration allows the call to be chained.
        return config;
    }
}
