/*
 * Registers three Android-specific attached properties for the FocusableBorder control: whether
 * its children can take focus, whether focus uses a ripple, and the ripple color. Each property
 * has static accessors that read or write the value on any BindableObject. It also has extension
 * methods on the control's Android platform configuration that forward to those accessors, so
 * attached-property syntax and the fluent configuration style reach the same stored value. The
 * fluent setters return the configuration they were given, so calls can be chained.
 */
using Velvelin.Resources;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.PlatformConfiguration;

namespace Velvelin.PlatformConfiguration.Android;

/// <summary>
/// This class shares its name with the control in Velvelin.Controls, so the control and the MAUI
/// Android platform type are written with full namespaces below.
/// </summary>
public static class FocusableBorder
{
    /// <summary>
    /// Defaults to true, so an element that never had it set reads as allowing child focus; the
    /// property is owned by this static class, not by the control.
    /// </summary>
    public static readonly BindableProperty ChildrenCanGetFocusProperty =
        BindableProperty.Create("ChildrenCanGetFocus", typeof(bool), typeof(FocusableBorder), true);

    public static bool GetChildrenCanGetFocus(BindableObject element)
    {
        // The cast unboxes the stored value, which is the true default when nothing was set.
        return (bool)element.GetValue(ChildrenCanGetFocusProperty);
    }

    public static void SetChildrenCanGetFocus(BindableObject element, bool value)
    {
        element.SetValue(ChildrenCanGetFocusProperty, value);
    }

    public static bool ChildrenCanGetFocus(this IPlatformElementConfiguration<Microsoft.Maui.Controls.PlatformConfiguration.Android, Velvelin.Controls.FocusableBorder> config)
    {
        return GetChildrenCanGetFocus(config.Element);
    }

    public static IPlatformElementConfiguration<Microsoft.Maui.Controls.PlatformConfiguration.Android, Velvelin.Controls.FocusableBorder> SetChildrenCanGetFocus(this IPlatformElementConfiguration<Microsoft.Maui.Controls.PlatformConfiguration.Android, Velvelin.Controls.FocusableBorder> config, bool value)
    {
        SetChildrenCanGetFocus(config.Element, value);
        // Returning the same configuration lets another Set call follow in one expression.
        return config;
    }

    /// <summary>
    /// Property to toggle whether to use ripple effect for focus ring. Default is <c>True</c>.
    /// </summary>
    public static readonly BindableProperty UseRippleForFocusProperty =
        BindableProperty.Create("UseRippleForFocus", typeof(bool), typeof(FocusableBorder), true);

    public static bool GetUseRippleForFocus(BindableObject element)
    {
        return (bool)element.GetValue(UseRippleForFocusProperty);
    }

    public static void SetUseRippleForFocus(BindableObject element, bool value)
    {
        element.SetValue(UseRippleForFocusProperty, value);
    }

    public static bool UseRippleForFocus(this IPlatformElementConfiguration<Microsoft.Maui.Controls.PlatformConfiguration.Android, Velvelin.Controls.FocusableBorder> config)
    {
        return GetUseRippleForFocus(config.Element);
    }

    public static IPlatformElementConfiguration<Microsoft.Maui.Controls.PlatformConfiguration.Android, Velvelin.Controls.FocusableBorder> SetUseRippleForFocus(this IPlatformElementConfiguration<Microsoft.Maui.Controls.PlatformConfiguration.Android, Velvelin.Controls.FocusableBorder> config, bool value)
    {
        SetUseRippleForFocus(config.Element, value);
        return config;
    }

    /// <summary>
    /// The default is the shared Secondary resource color, which applies to any element that never
    /// had the property set.
    /// </summary>
    public static readonly BindableProperty RippleColorProperty =
        BindableProperty.Create("RippleColor", typeof(Microsoft.Maui.Graphics.Color), typeof(FocusableBorder), Velvelin.Resources.Colors.Secondary);

    public static Microsoft.Maui.Graphics.Color GetRippleColor(BindableObject element)
    {
        return (Microsoft.Maui.Graphics.Color)element.GetValue(RippleColorProperty);
    }

    public static void SetRippleColor(BindableObject element, Microsoft.Maui.Graphics.Color value)
    {
        element.SetValue(RippleColorProperty, value);
    }

    public static Microsoft.Maui.Graphics.Color RippleColor(this IPlatformElementConfiguration<Microsoft.Maui.Controls.PlatformConfiguration.Android, Velvelin.Controls.FocusableBorder> config)
    {
        return GetRippleColor(config.Element);
    }

    public static IPlatformElementConfiguration<Microsoft.Maui.Controls.PlatformConfiguration.Android, Velvelin.Controls.FocusableBorder> SetRippleColor(this IPlatformElementConfiguration<Microsoft.Maui.Controls.PlatformConfiguration.Android, Velvelin.Controls.FocusableBorder> config, Microsoft.Maui.Graphics.Color value)
    {
        SetRippleColor(config.Element, value);
        return config;
    }
}
