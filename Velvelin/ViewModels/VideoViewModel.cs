using Velvelin.Resources.Translations;

namespace Velvelin.ViewModels;

/// <summary>
/// A video card: its thumbnail, caption and the address it opens.
/// </summary>
public class VideoViewModel
{
    public VideoViewModel(VideoType type, string id, string? caption)
    {
        Type = type;
        Id = id;
        Caption = caption;
    }

    public VideoType Type { get; }
    public string Id { get; }
    public string? Caption { get; }

    public string? Url => Type == VideoType.YouTube ? $"https://www.youtube.com/watch?v={Id}" : null;

    public string? ThumbnailUrl => Type == VideoType.YouTube ? $"https://img.youtube.com/vi/{Id}/hqdefault.jpg" : null;

    /// <summary>
    /// Tells the screen reader where the video opens.
    /// </summary>
    public string? TypeHint => Type == VideoType.YouTube ? AppResources.click_for_youtube : null;
}
