// Stand-in for CommunityToolkit.Maui (not served here): the attached properties that colour the
// Android navigation bar. There is no navigation bar here, so they only hold their values.
using CommunityToolkit.Maui.Core;

namespace CommunityToolkit.Maui.PlatformConfiguration.AndroidSpecific;

public static class NavigationBar
{
    public static readonly BindableProperty ColorProperty =
        BindableProperty.CreateAttached("Color", typeof(Color), typeof(NavigationBar), null);

    public static readonly BindableProperty StyleProperty =
        BindableProperty.CreateAttached("Style", typeof(NavigationBarStyle), typeof(NavigationBar), NavigationBarStyle.Default);

    public static Color? GetColor(BindableObject element) => (Color?)element.GetValue(ColorProperty);

    public static void SetColor(BindableObject element, Color color) => element.SetValue(ColorProperty, color);

    public static NavigationBarStyle GetStyle(BindableObject element) => (NavigationBarStyle)element.GetValue(StyleProperty);

    public static void SetStyle(BindableObject element, NavigationBarStyle style) => element.SetValue(StyleProperty, style);
}
