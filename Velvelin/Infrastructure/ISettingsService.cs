namespace Velvelin.Infrastructure
{
    /// <summary>
    /// Persisted user choices for notification permission and categories.
    /// </summary>
    public interface ISettingsService
    {
        /// <summary>
        /// Records that permission has been asked, so the prompt can be skipped later.
        /// </summary>
        bool NotificationPermissionsRequested { get; set; }
        bool VmaEnabled { get; set; }
        bool EditorialNotificationsEnabled { get; set; }
        bool TestNotificationsEnabled { get; set; }
        /// <summary>
        /// Whether the app writes its log to files, and from which level.
        /// </summary>
        bool ActivateLogging { get; set; }
        Microsoft.Extensions.Logging.LogLevel LogLevel { get; set; }
    }
}
