// Stand-in for the phone platform's parts of MAUI Essentials (not on this build); see PhoneDevice.
using System.Text.Json;
using Microsoft.Maui.Accessibility;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.Communication;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Networking;
using Microsoft.Maui.Storage;

namespace Stubs.Device;

/// <summary>
/// Preferences kept in preferences.json in the device folder, so they outlive a restart.
/// </summary>
internal sealed class FilePreferences : IPreferences
{
    private readonly string? _path;
    private readonly Dictionary<string, JsonElement> _values;

    public FilePreferences(string? folder)
    {
        _path = folder == null ? null : Path.Combine(folder, "preferences.json");
        _values = _path != null && File.Exists(_path)
            ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(_path))!
            : new Dictionary<string, JsonElement>();
    }

    public bool ContainsKey(string key, string? sharedName = null)
    {
        lock (_values) return _values.ContainsKey(Key(key, sharedName));
    }

    public void Remove(string key, string? sharedName = null)
    {
        lock (_values)
        {
            _values.Remove(Key(key, sharedName));
            Save();
        }
    }

    public void Clear(string? sharedName = null)
    {
        lock (_values)
        {
            foreach (var key in _values.Keys.Where(key => key.StartsWith(Key("", sharedName))).ToList())
            {
                _values.Remove(key);
            }

            Save();
        }
    }

    /// <summary>
    /// Any type System.Text.Json can serialize is stored here, unlike MAUI Preferences, which
    /// accepts only a fixed set of simple types and throws NotSupportedException for the rest.
    /// </summary>
    public void Set<T>(string key, T value, string? sharedName = null)
    {
        lock (_values)
        {
            _values[Key(key, sharedName)] = JsonSerializer.SerializeToElement(value);
            Save();
        }
    }

    public T Get<T>(string key, T defaultValue, string? sharedName = null)
    {
        lock (_values)
        {
            return _values.TryGetValue(Key(key, sharedName), out var value) && value.ValueKind != JsonValueKind.Null
                ? value.Deserialize<T>()!
                : defaultValue;
        }
    }

    private static string Key(string key, string? sharedName) => $"{sharedName}/{key}";

    private void Save()
    {
        if (_path != null)
        {
            File.WriteAllText(_path, JsonSerializer.Serialize(_values));
        }
    }
}

internal sealed class HostAppInfo(string version, string build) : IAppInfo
{
    public string PackageName => "se.crisisportal.app";
    public string Name => "Velvelin";
    public string VersionString => version;
    public Version Version => Version.Parse(version);
    public string BuildString => build;
    /// <summary>
    /// The theme is always Light here, unlike MAUI, which reports the system's current theme.
    /// </summary>
    public AppTheme RequestedTheme => AppTheme.Light;
    public AppPackagingModel PackagingModel => AppPackagingModel.Packaged;
    public LayoutDirection RequestedLayoutDirection => LayoutDirection.LeftToRight;

    /// <summary>
    /// In the app's system settings the user sets the notification permission as the standing
    /// answer says.
    /// </summary>
    public void ShowSettingsUI()
    {
        PhoneDevice.NotificationPermission = PhoneDevice.PermissionAnswer;
        PhoneDevice.Report($"app settings: opened, notifications {PhoneDevice.NotificationPermission}");
    }
}

internal sealed class HostDeviceInfo : IDeviceInfo
{
    public string Model => "Host";
    public string Manufacturer => "Host";
    public string Name => Environment.MachineName;
    public string VersionString => Environment.OSVersion.VersionString;
    public Version Version => Environment.OSVersion.Version;
    public DevicePlatform Platform { get; } = DevicePlatform.Create("Host");
    /// <summary>
    /// The idiom is always Phone and the type always Virtual, whatever machine runs this stub.
    /// </summary>
    public DeviceIdiom Idiom => DeviceIdiom.Phone;
    public DeviceType DeviceType => DeviceType.Virtual;
}

internal sealed class HostConnectivity : IConnectivity
{
    public NetworkAccess NetworkAccess { get; private set; } = NetworkAccess.Internet;

    public IEnumerable<ConnectionProfile> ConnectionProfiles =>
        NetworkAccess == NetworkAccess.Internet ? [ConnectionProfile.WiFi] : [];

    public event EventHandler<ConnectivityChangedEventArgs>? ConnectivityChanged;

    public void Change(NetworkAccess access, bool notify = true)
    {
        if (NetworkAccess == access)
        {
            return;
        }

        NetworkAccess = access;
        if (notify)
        {
            // The phone tells of the change on its main thread.
            var args = new ConnectivityChangedEventArgs(access, ConnectionProfiles);
            PhoneDevice.Dispatcher.Dispatch(() => ConnectivityChanged?.Invoke(this, args));
        }
    }
}

/// <summary>
/// Opens web addresses; an app address (fb://, twitter://, market://, ...) fails, as on a phone
/// without that app.
/// </summary>
internal sealed class HostBrowser : IBrowser
{
    public Task<bool> OpenAsync(Uri uri, BrowserLaunchOptions options)
    {
        var opened = uri.Scheme is "http" or "https";
        PhoneDevice.Report($"browser: {uri.OriginalString}{(opened ? "" : " (no app for this address)")}");
        return Task.FromResult(opened);
    }
}

internal sealed class HostEmail : IEmail
{
    public bool IsComposeSupported => true;

    /// <summary>
    /// This stub only reports the recipients, unlike MAUI, which opens the platform's mail
    /// composer.
    /// </summary>
    public Task ComposeAsync(EmailMessage? message)
    {
        PhoneDevice.Report($"e-mail: to {string.Join(", ", message?.To ?? [])}");
        return Task.CompletedTask;
    }
}

internal sealed class HostShare : IShare
{
    public Task RequestAsync(ShareTextRequest request)
    {
        PhoneDevice.Report($"share: {request.Uri ?? request.Text}");
        return Task.CompletedTask;
    }

    public Task RequestAsync(ShareFileRequest request)
    {
        PhoneDevice.Report($"share: file {request.File?.FullPath}");
        return Task.CompletedTask;
    }

    public Task RequestAsync(ShareMultipleFilesRequest request)
    {
        PhoneDevice.Report($"share: files {string.Join(", ", request.Files?.Select(file => file.FullPath) ?? [])}");
        return Task.CompletedTask;
    }
}

internal sealed class HostScreenReader : ISemanticScreenReader
{
    public void Announce(string text) => PhoneDevice.Report($"screen reader: {text}");
}
