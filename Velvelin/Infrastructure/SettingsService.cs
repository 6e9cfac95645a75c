/*
 * Keeps the app's switches in MAUI Preferences, each under its own key, so values survive
 * restarts. Each get reads the key, and each set writes it immediately. An unset flag reads as
 * false. One object serves both the settings and the API-configuration interfaces, and the two
 * address properties change with the test flags.
 */
using BusinessLogic.Services.Interfaces;
using Microsoft.Maui.Storage;

namespace Velvelin.Infrastructure;

public class SettingsService : ISettingsService, IApiConfigService
{
    public bool NotificationPermissionsRequested
    {
        get => Preferences.Get("notification_permissions_requested", false);
        set => Preferences.Set("notification_permissions_requested", value);
    }

    public bool VmaEnabled
    {
        get => Preferences.Get("vma_activated", false);
        set => Preferences.Set("vma_activated", value);
    }

    public bool EditorialNotificationsEnabled
    {
        get => Preferences.Get("notifications_activated", false);
        set => Preferences.Set("notifications_activated", value);
    }

    public bool TestNotificationsEnabled
    {
        get => Preferences.Get("test_mode_activated", false);
        set => Preferences.Set("test_mode_activated", value);
    }

    public bool ActivateLogging
    {
        get => Preferences.Get("activate_logging", false);
        set => Preferences.Set("activate_logging", value);
    }

    public Microsoft.Extensions.Logging.LogLevel LogLevel
    {
        // The level is stored as its enum integer, so an unset key reads as Information (2).
        get => (Microsoft.Extensions.Logging.LogLevel)Preferences.Get("log_level", (int)Microsoft.Extensions.Logging.LogLevel.Information);
        set => Preferences.Set("log_level", (int)value);
    }

    public bool UseTestApi
    {
        get => Preferences.Get("use_test_api", false);
        set => Preferences.Set("use_test_api", value);
    }

    public bool UseTestPushApi
    {
        get => Preferences.Get("use_test_push_api", false);
        set => Preferences.Set("use_test_push_api", value);
    }

    /// <summary>
    /// The addresses are settings too ("api_url", "test_api_url", "push_api_url",
    /// "test_push_api_url"), so a run can point them at its own servers.
    /// </summary>
    public string VelvelinApiUrl => UseTestApi
        ? Preferences.Get("test_api_url", "https://test-api.crisisportal.example/v3/")
        : Preferences.Get("api_url", "https://api.crisisportal.example/v3/");

    /// <summary>
    /// The choice of test or live push address follows UseTestPushApi alone, independently of
    /// UseTestApi.
    /// </summary>
    public string VelvelinPushApiUrl => UseTestPushApi
        ? Preferences.Get("test_push_api_url", "https://test-push.crisisportal.example/")
        : Preferences.Get("push_api_url", "https://push.crisisportal.example/");
}
