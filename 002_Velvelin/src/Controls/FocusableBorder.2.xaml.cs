namespace Velvelin.Controls;


/// <summary>
/// Represents a border control that can be focused (e.g. for the purpose of accessibility).
/// Make sure to add a gesture recognizer.
/// </summary>
public partial class FocusableBorder
{
    /// <summary>
    /// Creates a new <see cref="FocusableBorder"/> instance.
    /// </summary>
    public FocusableBorder() => InitializeComponent();
}
