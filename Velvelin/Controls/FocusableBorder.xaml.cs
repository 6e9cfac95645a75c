using System.Windows.Input;

namespace Velvelin.Controls;

/// <summary>
/// Represents a border control that can be focused (e.g. for the purpose of accessibility).
/// Make sure to add a gesture recognizer.
/// Border carrying focus settings and a tap command for platform code to read; this class itself
/// never invokes the command or applies the tint.
/// </summary>
public partial class FocusableBorder : Border
{
    /// <summary>
    /// Tint defaults to the app's Secondary colour, shared by every instance.
    /// </summary>
    public static readonly BindableProperty FocusTintColorProperty =
        BindableProperty.Create(nameof(FocusTintColor), typeof(Color), typeof(FocusableBorder), Velvelin.Resources.Colors.Secondary, BindingMode.OneWay);

	/// <summary>
	/// Bindable so a command can be set from XAML; it stays null until a binding or setter supplies
	/// one.
	/// </summary>
	public static readonly BindableProperty TappedCommandProperty = BindableProperty.Create(nameof(TappedCommand), typeof(ICommand), typeof(FocusableBorder), null);

    /// <summary>
    /// Both focus flags default to true, so the border and its children are focusable unless turned
    /// off.
    /// </summary>
    public static readonly BindableProperty CanGetFocusProperty =
        BindableProperty.Create(nameof(CanGetFocus), typeof(bool), typeof(FocusableBorder), true,
        BindingMode.OneWay);

    public static readonly BindableProperty ChildrenCanGetFocusProperty =
        BindableProperty.Create(nameof(ChildrenCanGetFocus), typeof(bool), typeof(FocusableBorder), true,
        BindingMode.OneWay);

    public Color FocusTintColor
    {
        get => (Color)GetValue(FocusTintColorProperty);
        set => SetValue(FocusTintColorProperty, value);
    }

    public ICommand TappedCommand
    {
        get => (ICommand)GetValue(TappedCommandProperty);
        set => SetValue(TappedCommandProperty, value);
    }

    public bool CanGetFocus
    {
        get => (bool)GetValue(CanGetFocusProperty);
        set => SetValue(CanGetFocusProperty, value);
    }

    public bool ChildrenCanGetFocus
    {
        get => (bool)GetValue(ChildrenCanGetFocusProperty);
        set => SetValue(ChildrenCanGetFocusProperty, value);
    }

    /// <summary>
    /// Creates a new <see cref="FocusableBorder"/> instance.
    /// </summary>
    public FocusableBorder()
    {
		InitializeComponent();
        // Zero stroke hides the outline by default.
        StrokeThickness = 0;
    }
}
