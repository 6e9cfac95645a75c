namespace Velvelin.Navigation
{
    /// <summary>
    /// Interface for responsibilities for in-app browser.
    /// </summary>
    public interface IBrowserDelegate
    {
        /// <summary>
        /// Tasks to perform before opening the in-app browser.
        /// </summary>
        void BrowserOpening();

        /// <summary>
        /// Tasks to perform after the in-app browser is dismissed.
        /// </summary>
        void BrowserOpened();

        /// <summary>
        /// Fallback for failed opening
        /// </summary>
        void BrowserOpenFailed();
    }
}
