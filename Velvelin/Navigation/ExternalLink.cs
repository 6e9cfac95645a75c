/*
 * Pairs an app link with a web link, used as its fallback.
 */
namespace Velvelin.Navigation
{
    public class ExternalLink
    {
        public string AppUrl { get; set; }
        public string WebUrl { get; set; }
    }
}
