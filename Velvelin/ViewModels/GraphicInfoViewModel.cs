namespace Velvelin.ViewModels;

/// <summary>
/// How a notice card is drawn: its icon and tint, its background colour (as the API's text) and the
/// icon's placement.
/// </summary>
public class GraphicInfoViewModel
{
    public bool RightAlignedIcon { get; set; }
    public string? BackgroundColor { get; set; }
    public ImageSource? Icon { get; set; }
    public Color? IconTintColor { get; set; }
    public string? TextBelowIcon { get; set; }
}
