using BusinessLogic.Services.Interfaces;
using Microsoft.Maui.Storage;

namespace Velvelin.Infrastructure;

/// <summary>
/// Each flag is a Preferences key; all default to false until first set.
/// </summary>
public class SettingsService : ISettingsService, IApiConfigService
{
    /// <summary>
    /// Keeps whether the notification permission prompt has already been shown.
    /// </summary>
    public bool NotificationPermissionsRequested
    {
        get => Preferences.Get("notification_permissions_requested", false);
        set => Preferences.Set("notification_permissions_requested", value);
    }

    /// <summary>
    /// Stored under "vma_activated"; renaming the key would reset saved choices.
    /// </summary>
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
}
