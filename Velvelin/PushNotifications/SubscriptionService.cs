using BusinessLogic.Dtos;
using BusinessLogic.Integration.VelvelinPushClient.Models;
using BusinessLogic.Services.Interfaces;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Velvelin.Infrastructure;
using Velvelin.Navigation;
using Velvelin.Resources.Translations;
using Plugin.Firebase.CloudMessaging;

namespace Velvelin.PushNotifications;

/// <summary>
/// Keeps the local county selection, the push API device record and the Firebase topic
/// subscriptions in step. Every push API call authenticates first, so each one fails with false
/// when Firebase messaging is unsupported.
/// </summary>
public class SubscriptionService : ISubscriptionService
{
    private readonly ICountyService _countyService;
    private readonly IVelvelinPushService _pushService;
    private readonly ISettingsService _settingsService;
    private readonly INavigationService _navigationService;

    public SubscriptionService(ICountyService countyService, IVelvelinPushService pushService, ISettingsService settingsService, INavigationService navigationService)
    {
        _countyService = countyService;
        _pushService = pushService;
        _settingsService = settingsService;
        _navigationService = navigationService;
    }

    public async Task OnTokenRefreshAsync(string token)
    {
        if (!_pushService.NeedsReAuth(token))
        {
            return;
        }
        await SyncDeviceAsync();
    }

    /// <summary>
    /// Checks if notifications are allowed
    /// </summary>
    public async Task<bool> CheckNotificationPermissionAsync()
    {
        return await CheckNotificationPermissionStatusAsync() == PermissionStatus.Granted;
    }
    
    public async Task<bool> RequestNotificationPermissionAsync()
    {
        var status = await CheckNotificationPermissionStatusAsync();
        switch (status)
        {
            case PermissionStatus.Granted:
                return true;
            default:
                // A failing permission request is treated as a denial.
                try
                {
                    status = await RequestPermissionStatusAsync();
                    return status == PermissionStatus.Granted;
                }
                catch (Exception)
                {
                    return false;
                }
        }
    }
        
    /// <summary>
    /// Re-register device and configuration to VelvelinPushAPI. 
    /// </summary>
    public async Task<bool> SyncDeviceAsync()
    {
        var authenticated = await AuthAsync();
        if (!authenticated)
        {
            return false;
        }

        var allCounties = await _countyService.GetCountiesAsync();
        var selectedCounties = allCounties.Where(county => county.Checked).OrderBy(county => county.Id).ToList();
        var deviceData = await _pushService.GetDeviceAsync();
        // No device record means the device is not registered yet. A record marked as all-counties
        // must be rewritten as soon as any county is deselected locally. Every county is passed, so
        // the deselected ones are unsubscribed too.
        if (deviceData == null || (deviceData.AllCountiesSubscribed && selectedCounties.Count != allCounties.Count))
        {
            return await SubscribeAsync(allCounties);
        }
            
        // Both sides are sorted by id so that order does not matter, e.g. stored [5, 2] matches
        // selected [2, 5]. A null county list counts as empty.
        var storedCounties = deviceData.Counties?.OrderBy(countyId => countyId) ?? Enumerable.Empty<int>();
        // When the record is marked as all-counties and every county is still selected, the stored
        // list is not compared.
        if (!deviceData.AllCountiesSubscribed && !storedCounties.SequenceEqual(selectedCounties.Select(county => county.Id)))
        {
            return await SubscribeAsync(allCounties);
        }

        // Counties already match here, so only device metadata or notification flags can trigger a
        // save, and Firebase topics stay untouched.
        if (deviceData.AppVersion == AppVersion && deviceData.MobileOs == MobileOs 
                                                && deviceData.VmaNotificationsEnabled == _settingsService.VmaEnabled
                                                && deviceData.EditorialNotificationsEnabled == _settingsService.EditorialNotificationsEnabled
                                                && deviceData.TestNotificationsEnabled == _settingsService.TestNotificationsEnabled)
        {
            return true;
        }
        
        return await SaveDeviceDataAsync();
    }

    /// <summary>
    /// Update subscriptions to VelvelinPushAPI, updates current counties, adds new counties, and unsubscribes from and removes counties that are no longer selected.
    /// This process also triggers push notifications unsubscribe and subscribe though firebase.
    /// </summary>
    public async Task<bool> SubscribeAsync(ICollection<CountyDto> counties)
    {
        // This must be saved first, because SaveDeviceDataAsync reads the counties back from the
        // county service rather than from the argument.
        await _countyService.SaveCountiesAsync(counties);
        var pushSuccess = await SaveDeviceDataAsync();
        // Firebase topics change only after the push API accepted the device data.
        if (!CrossFirebaseCloudMessaging.IsSupported || !pushSuccess)
        {
            return pushSuccess;
        }

        try
        {
            // Awaited, so a failed topic change is caught below.
            await Task.WhenAll(counties.Select(CreateFirebaseSubscribeTask));
            return pushSuccess;
        }
        catch (Exception exception)
        {
            Console.WriteLine($"Firebase subscribe/unsubscribe failed: {exception}");
            return false;
        }
    }
    
    /// <summary>
    /// Update subscriptions to VelvelinPushAPI, updates current counties, adds new counties. To unsubscribe from county you must pass false in <see cref="CountyDto.Checked"/> 
    /// with this function.
    /// This process also triggers push notifications unsubscribe and subscribe though firebase.
    /// </summary>
    public async Task<bool> SubscribeAsync(CountyDto county)
    {
        // Only this county is saved, but the device data sent next holds the full stored
        // selection.
        await _countyService.SaveCountyAsync(county);
        var pushSuccess = await SaveDeviceDataAsync();
        if (!CrossFirebaseCloudMessaging.IsSupported || !pushSuccess)
        {
            return pushSuccess;
        }

        try
        {
            // Awaited, so a failed topic change is caught below.
            await Task.Run(async () => await CreateFirebaseSubscribeTask(county));
            return pushSuccess;
        }
        catch (Exception exception)
        {
            Console.WriteLine($"Firebase subscribe/unsubscribe failed: {exception}");
            return false;
        }
    }

    private static async Task<PermissionStatus> CheckNotificationPermissionStatusAsync()
    {
        // MAUI permission checks and requests must run on the main thread.
        return await MainThread.InvokeOnMainThreadAsync(Permissions.CheckStatusAsync<NotificationPermissions>);
    }

    private static async Task<PermissionStatus> RequestPermissionStatusAsync()
    {
        return await MainThread.InvokeOnMainThreadAsync(Permissions.RequestAsync<NotificationPermissions>);
    }

    /// <summary>
    /// Logs in to VelvelinPushAPI, this is needed for all other functions to VelvelinPushAPI.
    /// </summary>
    private async Task<bool> AuthAsync()
    {
        if (!CrossFirebaseCloudMessaging.IsSupported)
        {
            return false;
        }

        try
        {
            var token = await CrossFirebaseCloudMessaging.Current.GetTokenAsync();
            return await _pushService.AuthAsync(new PushLogin { token = token });
        }
        catch (Exception exception)
        {
            Console.WriteLine($"Push authentication failed: {exception}");
            return false;
        }
    }

    /// <summary>
    /// Example: version "2.1.0" and build "57" give "2.1.0 - 57". SyncDeviceAsync compares this
    /// value with the stored one to detect updates.
    /// </summary>
    private static string AppVersion => VersionTracking.CurrentVersion + " - " + VersionTracking.CurrentBuild;
    private static string MobileOs => DeviceInfo.Platform.ToString();

    /// <summary>
    /// Saves device information and current counties to VelvelinPushAPI
    /// </summary>
    private async Task<bool> SaveDeviceDataAsync()
    {
        var authenticated = await AuthAsync();
        if (!authenticated)
        {
            return false;
        }

        var counties = await _countyService.GetCountiesAsync();
        var deviceData = new DeviceData
        {
            AppVersion = AppVersion,
            MobileOs = MobileOs,
            Counties = counties.Where(county => county.Checked).Select(county => county.Id).ToList(),
            AllCountiesSubscribed = counties.All(county => county.Checked),
            VmaNotificationsEnabled = _settingsService.VmaEnabled,
            EditorialNotificationsEnabled = _settingsService.EditorialNotificationsEnabled,
            TestNotificationsEnabled = _settingsService.TestNotificationsEnabled
        };
        return await _pushService.SaveDeviceAsync(deviceData);
    }

    /// <summary>
    /// Subscribes to/unsubscribes from firebase notification channels based on county. This is how the notifications are sent to the users devices.
    /// </summary>
    private static Task CreateFirebaseSubscribeTask(CountyDto county)
    {
        // The topic name is the county id as text, e.g. id 12 gives topic "12".
        return county.Checked 
            ? CrossFirebaseCloudMessaging.Current.SubscribeToTopicAsync(county.Id.ToString()) 
            : CrossFirebaseCloudMessaging.Current.UnsubscribeFromTopicAsync(county.Id.ToString());
    }
}
