namespace BusinessLogic.Integration.VelvelinV3Client.Models;

/// <summary>
/// How a notice card is drawn: its icon name, colour and icon placement.
/// </summary>
public class GraphicInfo
{
    public string? Icon { get; set; }
    public bool RightAlignedIcon { get; set; }
    public string? BackgroundColor { get; set; }
    public string? TextBelowIcon { get; set; }
}
