// Stand-in for what the phone platform gives MAUI Essentials (there is no phone on this build):
// preferences, version tracking, app and device info, connectivity, the main thread and its
// dispatcher, browser, e-mail, share, app settings, the screen reader and the notification
// permission. MAUI's platform builds fill these through internal SetDefault/SetCurrent hooks;
// Install fills them the same way. What would leave the app (a browser, a mail, a share sheet) is
// reported as one line instead.
using System.Reflection;
using Microsoft.Maui.Accessibility;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.Communication;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Networking;
using Microsoft.Maui.Storage;

namespace Stubs.Device;

public static class PhoneDevice
{
    private static readonly HostConnectivity Network = new();
    private static Action<string> _report = Console.WriteLine;
    private static string? _permissionFile;

    /// <summary>
    /// The main thread's dispatcher; the thread that called Install is the main thread.
    /// </summary>
    public static HostDispatcher Dispatcher { get; private set; } = null!;

    /// <summary>
    /// The notification permission as the system holds it; kept in the device folder.
    /// </summary>
    public static PermissionStatus NotificationPermission
    {
        get => _permissionFile != null && File.Exists(_permissionFile)
            ? Enum.Parse<PermissionStatus>(File.ReadAllText(_permissionFile))
            : _notificationPermission;
        set
        {
            _notificationPermission = value;
            if (_permissionFile != null)
            {
                File.WriteAllText(_permissionFile, value.ToString());
            }
        }
    }

    private static PermissionStatus _notificationPermission;

    /// <summary>
    /// What the user answers when the app asks for the notification permission.
    /// </summary>
    public static PermissionStatus PermissionAnswer { get; set; }

    public static NetworkAccess NetworkAccess
    {
        get => Network.NetworkAccess;
        set => Network.Change(value);
    }

    /// <summary>
    /// Fills MAUI Essentials for a phone whose preferences and documents live in
    /// <paramref name="folder"/> (preferences kept in memory when null), with the app at <paramref name="version"/> and <paramref name="build"/>.
    /// Each outward action is handed to <paramref name="report"/> as one line.
    /// </summary>
    public static void Install(string? folder, string version, string build, Action<string> report)
    {
        _report = report;
        if (folder != null)
        {
            // The app's documents folder lies on the device.
            Environment.SetEnvironmentVariable("HOME", folder);
            Directory.CreateDirectory(Path.Combine(folder, "Documents"));
        }

        _permissionFile = folder == null ? null : Path.Combine(folder, "notification-permission.txt");
        _notificationPermission = PermissionStatus.Unknown;
        PermissionAnswer = PermissionStatus.Granted;
        Network.Change(NetworkAccess.Internet, notify: false);

        var appInfo = new HostAppInfo(version, build);
        var preferences = new FilePreferences(folder);
        SetHook(typeof(Preferences), "SetDefault", preferences);
        SetHook(typeof(AppInfo), "SetCurrent", appInfo);
        SetHook(typeof(DeviceInfo), "SetCurrent", new HostDeviceInfo());
        SetHook(typeof(Connectivity), "SetCurrent", Network);
        SetHook(typeof(Browser), "SetDefault", new HostBrowser());
        SetHook(typeof(Email), "SetDefault", new HostEmail());
        SetHook(typeof(Share), "SetDefault", new HostShare());
        SetHook(typeof(SemanticScreenReader), "SetDefault", new HostScreenReader());
        var versionTracking = Activator.CreateInstance(
            typeof(VersionTracking).Assembly.GetType("Microsoft.Maui.ApplicationModel.VersionTrackingImplementation")!,
            BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, [preferences, appInfo], null)!;
        SetHook(typeof(VersionTracking), "SetDefault", versionTracking);

        Dispatcher = new HostDispatcher();
        DispatcherProvider.SetCurrent(null);
        DispatcherProvider.SetCurrent(Dispatcher);
        typeof(MainThread).GetMethod("SetCustomImplementation", BindingFlags.Static | BindingFlags.NonPublic)!
            .Invoke(null, [new Func<bool>(() => !Dispatcher.IsDispatchRequired), new Action<Action>(action => Dispatcher.Dispatch(action))]);
    }

    internal static void Report(string line) => _report(line);

    internal static Task<PermissionStatus> RequestNotificationPermissionAsync()
    {
        if (NotificationPermission != PermissionStatus.Granted)
        {
            NotificationPermission = PermissionAnswer;
            Report($"permission: notifications {NotificationPermission}");
        }

        return Task.FromResult(NotificationPermission);
    }

    private static void SetHook(Type type, string method, object implementation) =>
        type.GetMethod(method, BindingFlags.Static | BindingFlags.NonPublic)!.Invoke(null, [implementation]);
}

/// <summary>
/// The notification permission as this build's platform answers it.
/// </summary>
public static class NotificationPermissionStandIn
{
    public static Task<PermissionStatus> CheckStatusAsync() => Task.FromResult(PhoneDevice.NotificationPermission);

    public static Task<PermissionStatus> RequestAsync() => PhoneDevice.RequestNotificationPermissionAsync();
}
