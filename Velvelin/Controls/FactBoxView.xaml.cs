/*
 * Declares a content view that exposes one bindable string, Fact, and loads its XAML content when
 * constructed.
 */
namespace Velvelin.Controls;

public partial class FactBoxView : ContentView
{
	/// <summary>
	/// Defaults to null; one-way bindings copy source values into Fact, never back.
	/// </summary>
	public static readonly BindableProperty FactProperty =
		BindableProperty.Create(nameof(Fact), typeof(string), typeof(FactBoxView), null, BindingMode.OneWay);

	public string Fact
	{
		get => (string)GetValue(FactProperty);
		set => SetValue(FactProperty, value);
	}

	public FactBoxView() => InitializeComponent();
}
