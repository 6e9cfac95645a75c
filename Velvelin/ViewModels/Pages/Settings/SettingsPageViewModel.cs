/*
 * Builds the settings list once in the constructor and rebuilds it only when test mode switches
 * on. A tap on a row is routed by the row's type, either to in-app navigation or to opening an
 * external link. The test mode flag lives in the settings service, so once it is set, further
 * version taps do nothing. After switching it on, the device is synced through the subscription
 * service.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Velvelin.Helpers;
using Velvelin.Infrastructure;
using Velvelin.Navigation;
using Velvelin.PushNotifications;
using Velvelin.Resources.Translations;

namespace Velvelin.ViewModels.Pages.Settings;

/// <summary>
/// The settings list: the app's own pages, then addresses outside the app, and the version line.
/// Tapping the version line five times switches test mode on, which adds the test settings.
/// </summary>
public partial class SettingsPageViewModel : BasePageViewModel
{
    private const int TapsToActivateTestMode = 5;

    private readonly ISettingsService _settingsService;
    private readonly INavigationService _navigationService;
    private readonly ISubscriptionService _subscriptionService;
    /// <summary>
    /// Counts version taps in this instance only; the count is not stored, unlike the test mode
    /// flag in the settings service.
    /// </summary>
    private int _versionTaps;

    [ObservableProperty]
    private IList<ListGroupViewModel<object>> _items;

    public SettingsPageViewModel(ISettingsService settingsService, INavigationService navigationService, ISubscriptionService subscriptionService)
    {
        _settingsService = settingsService;
        _navigationService = navigationService;
        _subscriptionService = subscriptionService;
        // Assigning through the generated Items property raises its change notification, which is
        // also how a later rebuild reaches the view.
        Items = CreateItems();
    }

    /// <summary>
    /// Version and build are joined as "version (build)", for example "2.3.0 (41)", then placed
    /// into the translated format string.
    /// </summary>
    public string VersionInfo => string.Format(AppResources.settings_version, $"{AppInfo.Current.VersionString} ({AppInfo.Current.BuildString})");

    [RelayCommand]
    private async Task ItemTappedAsync(object item)
    {
        // Any other object, including null, matches no case and does nothing.
        switch (item)
        {
            case InternalSettingsItemViewModel internalItem:
                await _navigationService.NavigateToAsync(internalItem.Route);
                break;
            case ExternalSettingsItemViewModel externalItem:
                await _navigationService.OpenUrlAsync(externalItem.Urls);
                break;
        }
    }

    [RelayCommand]
    private async Task VersionInfoTappedAsync()
    {
        // Once test mode is on, the flag short-circuits the check and taps are not counted.
        // Otherwise the counter is pre-incremented: taps 1 to 4 give 1 < 5 … 4 < 5 and return, and
        // on the fifth tap 5 < 5 is false, so execution continues.
        if (_settingsService.TestNotificationsEnabled || ++_versionTaps < TapsToActivateTestMode)
        {
            return;
        }

        _settingsService.TestNotificationsEnabled = true;
        // CreateItems reads the flag, so the list must be rebuilt after setting it for the test
        // settings row to appear.
        Items = CreateItems();
        ScreenReaderHelper.Announce(AppResources.settings_test_mode_activated);
        // The sync runs last, after the flag is stored, the list is rebuilt and the announcement
        // is made.
        await _subscriptionService.SyncDeviceAsync();
    }

    private IList<ListGroupViewModel<object>> CreateItems()
    {
        var internalItems = new List<object>
        {
            new InternalSettingsItemViewModel { Title = AppResources.settings_select_county, Icon = "location", Route = Route.Subscriptions },
            new InternalSettingsItemViewModel { Title = AppResources.settings_onboarding, Icon = "onboarding", Route = Route.Onboarding },
            new InternalSettingsItemViewModel { Title = AppResources.settings_about, Icon = "info", Route = Route.About }
        };
        // The test settings row goes at the end of the first group, and only while the flag is
        // set.
        if (_settingsService.TestNotificationsEnabled)
        {
            internalItems.Add(new InternalSettingsItemViewModel { Title = AppResources.settings_test_settings, Icon = "settings", Route = Route.TestSettings });
        }

        var externalItems = new List<object>
        {
            new ExternalSettingsItemViewModel
            {
                // The store is chosen by platform: iOS gets the App Store app and web addresses,
                // and every other platform gets the Google Play pair.
                Title = AppResources.settings_other_apps,
                Icon = "apps",
                Urls = DeviceInfo.Current.Platform == DevicePlatform.iOS
                    ? new ExternalLink { AppUrl = Uris.AppStore, WebUrl = Uris.AppStoreWeb }
                    : new ExternalLink { AppUrl = Uris.GooglePlay, WebUrl = Uris.GooglePlayWeb }
            },
            new ExternalSettingsItemViewModel { Title = AppResources.settings_accessibility, Icon = "accessibility", Urls = new ExternalLink { WebUrl = Uris.SelrozoAccessibility } },
            new ExternalSettingsItemViewModel { Title = AppResources.settings_integrityPolicy, Icon = "policy", Urls = new ExternalLink { WebUrl = Uris.SelrozoIntegrityPolicy } }
        };

        // Two groups in fixed order: the app's own pages first, then the external links.
        return new List<ListGroupViewModel<object>>
        {
            new(internalItems),
            new(externalItems)
        };
    }
}
