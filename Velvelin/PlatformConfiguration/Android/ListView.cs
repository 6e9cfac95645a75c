/*
 * Attaches two Android-specific properties to the standard MAUI ListView: the ripple color and
 * whether focus uses a ripple. Static Get/Set accessors store the values on the element. Extension
 * methods on the ListView's Android configuration forward to those accessors, and the fluent
 * setters return the configuration for chaining.
 */
using Velvelin.Resources;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.PlatformConfiguration;

namespace Velvelin.PlatformConfiguration.Android;

/// <summary>
/// This class is named like the MAUI control it configures, which is why that control is referenced
/// as Microsoft.Maui.Controls.ListView.
/// </summary>
public static class ListView
{
    /// <summary>
    /// When the property is never set on an element, it falls back to the Purple resource color
    /// rather than the Secondary color used for FocusableBorder.
    /// </summary>
    public static readonly BindableProperty RippleColorProperty =
            BindableProperty.Create("RippleColor", typeof(Microsoft.Maui.Graphics.Color), typeof(ListView), Velvelin.Resources.Colors.Purple);

    public static Microsoft.Maui.Graphics.Color GetRippleColor(BindableObject element)
    {
        return (Microsoft.Maui.Graphics.Color)element.GetValue(RippleColorProperty);
    }
    public static void SetRippleColor(BindableObject element, Microsoft.Maui.Graphics.Color value)
    {
        element.SetValue(RippleColorProperty, value);
    }

    public static Microsoft.Maui.Graphics.Color RippleColor(this IPlatformElementConfiguration<Microsoft.Maui.Controls.PlatformConfiguration.Android, Microsoft.Maui.Controls.ListView> config)
    {
        return GetRippleColor(config.Element);
    }

    public static IPlatformElementConfiguration<Microsoft.Maui.Controls.PlatformConfiguration.Android, Microsoft.Maui.Controls.ListView> SetRippleColor(this IPlatformElementConfiguration<Microsoft.Maui.Controls.PlatformConfiguration.Android, Microsoft.Maui.Controls.ListView> config, Microsoft.Maui.Graphics.Color value)
    {
        SetRippleColor(config.Element, value);
        return config;
    }

    /// <summary>
    /// Property to toggle whether to use ripple effect for focus ring. Default is <c>True</c>.
    /// </summary>
    public static readonly BindableProperty UseRippleForFocusProperty =
        BindableProperty.Create("UseRippleForFocus", typeof(bool), typeof(ListView), true);

    public static bool GetUseRippleForFocus(BindableObject element)
    {
        return (bool)element.GetValue(UseRippleForFocusProperty);
    }

    public static void SetUseRippleForFocus(BindableObject element, bool value)
    {
        element.SetValue(UseRippleForFocusProperty, value);
    }

    public static bool UseRippleForFocus(this IPlatformElementConfiguration<Microsoft.Maui.Controls.PlatformConfiguration.Android, Microsoft.Maui.Controls.ListView> config)
    {
        return GetUseRippleForFocus(config.Element);
    }

    public static IPlatformElementConfiguration<Microsoft.Maui.Controls.PlatformConfiguration.Android, Microsoft.Maui.Controls.ListView> SetUseRippleForFocus(this IPlatformElementConfiguration<Microsoft.Maui.Controls.PlatformConfiguration.Android, Microsoft.Maui.Controls.ListView> config, bool value)
    {
        SetUseRippleForFocus(config.Element, value);
        // Returning the same configuration lets SetRippleColor and SetUseRippleForFocus be chained
        // in one expression.
        return config;
    }
}
