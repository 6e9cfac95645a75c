using Velvelin.Navigation;

namespace Velvelin.ViewModels
{
    /// <summary>
    /// Enum representation for the supported types of internal links.
    /// </summary>
    public enum InternalLinkType
    {
        /// <summary>
        /// The internal link refers to the Förbered dig view.
        /// </summary>
        PrepareYourself,

        /// <summary>
        /// The internal link is unknown.
        /// </summary>
        Unknown
    }
}
