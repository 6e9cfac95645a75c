/*
 * Exposes a color and a corner radius as bindable properties, so markup, styles or bindings can
 * set them on this view.
 */
namespace Velvelin.Controls;

public partial class ShadowBoxView : ContentView
{
	/// <summary>
	/// The default mode is two-way, so a binding on BoxColor writes changes back to its source
	/// unless the binding names another mode.
	/// </summary>
	public static readonly BindableProperty BoxColorProperty =
		BindableProperty.Create(nameof(BoxColor), typeof(Color), typeof(ShadowBoxView), null, BindingMode.TwoWay);
	public Color BoxColor
	{
		get => (Color)GetValue(BoxColorProperty);
		set => SetValue(BoxColorProperty, value);
	}

	public static readonly BindableProperty BoxCornerRadiusProperty =
		BindableProperty.Create(nameof(BoxCornerRadius), typeof(CornerRadius), typeof(ShadowBoxView), null, BindingMode.TwoWay);
	public CornerRadius BoxCornerRadius
	{
		get => (CornerRadius)GetValue(BoxCornerRadiusProperty);
		set => SetValue(BoxCornerRadiusProperty, value);
	}

	public ShadowBoxView()
	{
		// Builds the child elements declared in the paired XAML file.
		InitializeComponent();
	}
}
