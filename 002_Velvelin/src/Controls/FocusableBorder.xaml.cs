using System.Windows.Input;

namespace Velvelin.Controls;

public partial class FocusableBorder : Border
{
	/// <summary>
	/// Bindable so a command can be set from XAML; it stays null until a binding or setter supplies
	/// one.
	/// </summary>
	public static readonly BindableProperty TappedCommandProperty = BindableProperty.Create(nameof(TappedCommand), typeof(ICommand), typeof(FocusableBorder), null);
    public ICommand TappedCommand
    {
        get => (ICommand)GetValue(TappedCommandProperty);
        set => SetValue(TappedCommandProperty, value);
    }

    public FocusableBorder()
    {
		InitializeComponent();
    }
}
