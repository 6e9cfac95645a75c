using System.Collections.ObjectModel;
using AutoMapper;
using BusinessLogic.Services.Interfaces;
using CommunityToolkit.Maui.Core.Extensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Velvelin.Infrastructure;
using Velvelin.Navigation;
using Velvelin.PushNotifications;
using Velvelin.Resources.Translations;
using Plugin.Firebase.CloudMessaging;

namespace Velvelin.ViewModels.Pages.Settings;

public partial class SubscriptionsPageViewModel : BasePageViewModel
{
	readonly ISubscriptionService _subscriptionService;
	readonly ISettingsService _settingsService;
	readonly IMapper _mapper;
	readonly INavigationService _navigationService;
	readonly ICountyService _countyService;

	[ObservableProperty] bool _notificationsSupported;
	[ObservableProperty] bool _notificationPermissionGranted;
	[ObservableProperty] string _notificationPermissionLinkText;
	[ObservableProperty] bool _notificationPermissionLinkIsExternal;
	[ObservableProperty] bool _editorialEnabled;
	[ObservableProperty] bool _vmaEnabled;
	[ObservableProperty] bool _allCountiesSelected;
	[ObservableProperty] ObservableCollection<CountyViewModel> _counties;

	public SubscriptionsPageViewModel(ISubscriptionService subscriptionService,
		ISettingsService settingsService,
		IMapper mapper,
		ICountyService countyService,
		INavigationService navigationService)
	{
		_navigationService = navigationService;
		_countyService = countyService;
		_subscriptionService = subscriptionService;
		_settingsService = settingsService;
		_mapper = mapper;

		var databaseCounties = countyService.GetCounties();
		var counties = mapper.Map<IEnumerable<CountyViewModel>>(databaseCounties)
			.OrderBy(county => county.Name, StringComparer.Create(new("sv-SE"), false));
		Counties = counties.ToObservableCollection();

		NotificationPermissionLinkText = AppResources.subscription_notification_permission_link;
	}

	public override async void OnAppearing()
	{
		base.OnAppearing();

		NotificationsSupported = CrossFirebaseCloudMessaging.IsSupported;
		NotificationPermissionGranted = await _subscriptionService.CheckNotificationPermissionAsync();
		EditorialEnabled = _settingsService.EditorialNotificationsEnabled;
		VmaEnabled = _settingsService.VmaEnabled;
		// Derived from the counties rather than stored. An empty county list yields true, because
		// All is true for an empty sequence.
		AllCountiesSelected = Counties.All(county => county.Checked);
	}

	// Update the notification permission state when returning from the OS settings dialog
	public override async void OnResume()
	{
		base.OnResume();

		NotificationsSupported = CrossFirebaseCloudMessaging.IsSupported;
		// Short-circuits, so the permission check is skipped when cloud messaging is unsupported
		// on this device.
		NotificationPermissionGranted = CrossFirebaseCloudMessaging.IsSupported &&
			await _subscriptionService.CheckNotificationPermissionAsync();
	}

	[RelayCommand]
	async Task OnRequestPermissionsAsync()
	{
		// Once refused, the system no longer asks, so the link leads to the app's system settings.
		if (NotificationPermissionLinkIsExternal)
		{
			_navigationService.OpenAppSettings();
			return;
		}

		NotificationPermissionGranted = await _subscriptionService.RequestNotificationPermissionAsync();
		if (!NotificationPermissionGranted)
		{
			NotificationPermissionLinkIsExternal = true;
			NotificationPermissionLinkText = AppResources.subscription_notification_permission_link_external;
		}
	}

	[RelayCommand]
	async Task OnEditorialToggledAsync(bool isToggled)
	{
		// The control event can be fired by external code so only trigger a time consuming
		// operation if the state actually changed
		if (_settingsService.EditorialNotificationsEnabled == isToggled)
			return;

		_settingsService.EditorialNotificationsEnabled = isToggled;
		await _subscriptionService.SyncDeviceAsync();
	}

	[RelayCommand]
	async Task OnVmaToggledAsync(bool isToggled)
	{
		// The control event can be fired by external code so only trigger a time consuming
		// operation if the state actually changed
		if (_settingsService.VmaEnabled == isToggled)
			return;

		_settingsService.VmaEnabled = isToggled;
		await _subscriptionService.SyncDeviceAsync();
	}

	[RelayCommand]
	async Task OnAllCountiesToggledAsync(bool isToggled)
	{
		// The event is fired when the page is rendered which makes the toggles be in the
		// 'off' position by default
		// These conditions makes sures the event is only fired when the user has actually
		// toggled the control's state
		if (!isToggled && Counties.Any(c => !c.Checked) || (isToggled && Counties.All(c => c.Checked)))
			return;

		var countyQueue = new List<BusinessLogic.Dtos.CountyDto>();

		foreach (var county in Counties.Where(c => c.Checked != isToggled))
		{
			// ToggledByAllCounties is used to inidicate that this event was fired by the code
			// and not the user
			county.ToggledByAllCounties = true;
			county.Checked = isToggled;
			countyQueue.Add(_mapper.Map<BusinessLogic.Dtos.CountyDto>(county));
		}

		// One batched call covers every changed county.
		await _subscriptionService.SubscribeAsync(countyQueue).ConfigureAwait(false);
	}

	[RelayCommand]
	async Task OnCountyToggledAsync(CountyViewModel county)
	{
		if (county is null)
			return;

		// ToggledByAllCounties is used to inidicate that this event was fired by the code
		// and not the user
		if (county.ToggledByAllCounties)
		{
			county.ToggledByAllCounties = false;
			return;
		}

		// An event that repeats the stored choice, as each switch gives when the page is drawn,
		// sends nothing.
		if (_countyService.GetCounties().Any(stored => stored.Id == county.Id && stored.Checked == county.Checked))
			return;

		// Recompute only on disagreement. Unchecking one county while all are selected sets the
		// all-toggle off, which the guard above then ignores.
		if (AllCountiesSelected != county.Checked)
			AllCountiesSelected = Counties.All(c => c.Checked);

		await _subscriptionService.SubscribeAsync(_mapper.Map<BusinessLogic.Dtos.CountyDto>(county)).ConfigureAwait(false);
	}
}
