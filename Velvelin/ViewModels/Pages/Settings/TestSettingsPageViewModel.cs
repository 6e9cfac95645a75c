/*
 * Loads each switch's value from the API config and settings services in the constructor. Each
 * change handler then writes the new value back and either reinitialises the affected client or
 * re-runs log setup. Every handler first compares the value with what is stored, so the
 * constructor's initial assignments, which match the stored values, cause no writes or
 * reinitialisation. The push token is fetched again each time the page appears.
 */
using BusinessLogic.Integration.VelvelinPushClient;
using BusinessLogic.Integration.VelvelinV3Client;
using BusinessLogic.Services.Interfaces;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Plugin.Firebase.CloudMessaging;
using Velvelin.Infrastructure;
using Velvelin.Navigation;

namespace Velvelin.ViewModels.Pages.Settings;

/// <summary>
/// Test mode's settings: the test servers, logging and its level, sending the logs, and the push
/// token. Each switch is stored and takes effect at once.
/// </summary>
public partial class TestSettingsPageViewModel : BasePageViewModel
{
    private readonly IApiConfigService _apiConfigService;
    private readonly ISettingsService _settingsService;
    private readonly IVelvelinV3Client _velvelinV3Client;
    private readonly IVelvelinPushClient _velvelinPushClient;
    private readonly ILogService _logService;
    private readonly INavigationService _navigationService;

    [ObservableProperty]
    private bool _useTestApi;

    [ObservableProperty]
    private bool _useTestPushApi;

    [ObservableProperty]
    private bool _activateLogging;

    [ObservableProperty]
    private LogLevelViewModel _logLevel;

    [ObservableProperty]
    private string? _firebaseProject;

    [ObservableProperty]
    private string? _firebaseToken;

    public TestSettingsPageViewModel(IApiConfigService apiConfigService, ISettingsService settingsService,
        IVelvelinV3Client velvelinV3Client, IVelvelinPushClient velvelinPushClient, ILogService logService,
        INavigationService navigationService)
    {
        _apiConfigService = apiConfigService;
        _settingsService = settingsService;
        _velvelinV3Client = velvelinV3Client;
        _velvelinPushClient = velvelinPushClient;
        _logService = logService;
        _navigationService = navigationService;

        // Every logging level except None is offered, labelled with its enum name, for example
        // Trace, Debug, Information, Warning, Error and Critical.
        LogLevels = Enum.GetValues<Microsoft.Extensions.Logging.LogLevel>().Where(level => level != Microsoft.Extensions.Logging.LogLevel.None)
            .Select(level => new LogLevelViewModel { Name = level.ToString(), Level = level }).ToList();
        UseTestApi = apiConfigService.UseTestApi;
        UseTestPushApi = apiConfigService.UseTestPushApi;
        ActivateLogging = settingsService.ActivateLogging;
        // The stored level must be one of the listed levels; First picks its matching entry so the
        // picker shows the current choice.
        LogLevel = LogLevels.First(level => level.Level == settingsService.LogLevel);
    }

    public IList<LogLevelViewModel> LogLevels { get; }

    public override async void OnAppearing()
    {
        base.OnAppearing();
        // The token is awaited after the base call, so the page appears first and FirebaseToken
        // fills in through its change notification once the token arrives.
        FirebaseToken = await CrossFirebaseCloudMessaging.Current.GetTokenAsync();
    }

    partial void OnUseTestApiChanged(bool value)
    {
        if (_apiConfigService.UseTestApi == value)
            return;

        _apiConfigService.UseTestApi = value;
        // The flag is stored first, then the client is reinitialised; changing this order would
        // rebuild the client before the new choice is saved.
        _velvelinV3Client.Reinitialize();
    }

    partial void OnUseTestPushApiChanged(bool value)
    {
        if (_apiConfigService.UseTestPushApi == value)
            return;

        _apiConfigService.UseTestPushApi = value;
        // Same order as the main API: store the choice, then reinitialise the push client.
        _velvelinPushClient.Reinitialize();
    }

    partial void OnActivateLoggingChanged(bool value)
    {
        if (_settingsService.ActivateLogging == value)
            return;

        _settingsService.ActivateLogging = value;
        // Log setup is re-run after the stored flag changes, so logging turns on or off at once.
        _logService.Setup();
    }

    partial void OnLogLevelChanged(LogLevelViewModel value)
    {
        // A null selection is ignored and leaves the stored level unchanged.
        if (value is null || _settingsService.LogLevel == value.Level)
            return;

        _settingsService.LogLevel = value.Level;
        _logService.Setup();
    }

    /// <summary>
    /// Zips the log folder and opens the share sheet with the zip.
    /// </summary>
    [RelayCommand]
    private async Task GetLogsAsync()
    {
        // GetLogs may return null, and in that case nothing is shared.
        var logs = _logService.GetLogs();
        if (logs != null)
        {
            await _navigationService.ShareFileAsync(logs);
        }
    }
}
