namespace Velvelin.ViewModels
{
    /// <summary>
    /// Enum representation for the supported video types.
    /// </summary>
    public enum VideoType
    {
        /// <summary>
        /// The video is unknown.
        /// </summary>
        Unknown,

        /// <summary>
        /// The video is a YouTube video.
        /// </summary>
        YouTube
    }
}
