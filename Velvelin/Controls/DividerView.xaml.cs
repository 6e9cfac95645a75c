/*
 * Code-behind for a divider control that exposes a thickness and a color as bindable properties,
 * and sets a theme-based color when it is constructed.
 */
using Microsoft.Maui.Graphics;

namespace Velvelin.Controls;

public partial class DividerView : ContentView
{
    /// <summary>
    /// Defaults to 2.0 when nothing sets it, and binds one way from source to control.
    /// </summary>
    public static readonly BindableProperty DividerThicknessProperty =
        BindableProperty.Create(nameof(DividerThickness), typeof(double), typeof(DividerView), 2.0, BindingMode.OneWay);

    public static readonly BindableProperty DividerColorProperty =
        BindableProperty.Create(nameof(DividerColor), typeof(Color), typeof(DividerView), null, BindingMode.OneWay);

    public double DividerThickness
    {
        get => (double)GetValue(DividerThicknessProperty);
        set => SetValue(DividerThicknessProperty, value);
    }

    public Color DividerColor
    {
        get => (Color)GetValue(DividerColorProperty);
        set => SetValue(DividerColorProperty, value);
    }

    public DividerView()
    {
        InitializeComponent();
        // The light and dark values are the same color, so the divider color stays the same when
        // the app theme switches.
        this.SetAppThemeColor(DividerColorProperty, Velvelin.Resources.Colors.LightBluishGray, Velvelin.Resources.Colors.LightBluishGray);
    }
}
