/*
 * Drives a three-page onboarding carousel. The constructor builds the pages and selects the first.
 * The skip command advances one page at a time, and the generated change handler refreshes the
 * button label and accessibility strings whenever the page changes. Closing, from the close
 * command or by skipping past the last page, dismisses the modal. Only on the first close does it
 * also ask for notification permission and subscribe to the counties marked checked.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Velvelin.Infrastructure;
using Velvelin.Navigation;
using Velvelin.PushNotifications;
using Velvelin.Resources.Translations;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using BusinessLogic.Services.Interfaces;

namespace Velvelin.ViewModels.Pages.Onboarding;

public partial class OnboardingPageViewModel : BasePageViewModel
{
    private readonly INavigationService _navigationService;
    private readonly ISettingsService _settingsService;
    private readonly ISubscriptionService _subscriptionService;
    private readonly ICountyService _countyService;

    [ObservableProperty]
    private ObservableCollection<OnboardingViewModel> _items;
    [ObservableProperty]
    private OnboardingViewModel _currentItem;
    [ObservableProperty]
    private string _currentItemDescription;
    [ObservableProperty]
    private string _buttonHint;
    [ObservableProperty]
    private string _itemsPagingDescription;
    [ObservableProperty]
    private string _skipText;

    public OnboardingPageViewModel(INavigationService navigationService, ISettingsService settingsService, ISubscriptionService subscriptionService, ICountyService countyService)
    {
        _navigationService = navigationService;
        _settingsService = settingsService;
        _subscriptionService = subscriptionService;
        _countyService = countyService;

        Items = new ObservableCollection<OnboardingViewModel>
        {
            new()
            {
                Title = AppResources.onboarding_screen_one_title,
                Text = AppResources.onboarding_screen_one_text,
                Image = ImageSource.FromFile("onboarding1"),
                Hint = AppResources.onboarding_screen_one_hint
            },
            new()
            {
                Title = AppResources.onboarding_screen_two_title,
                Text = AppResources.onboarding_screen_two_text,
                Image = ImageSource.FromFile("onboarding2"),
                Hint = AppResources.onboarding_screen_two_hint
            },
            new()
            {
                Title = AppResources.onboarding_screen_three_title,
                Text = AppResources.onboarding_screen_three_text,
                Image = ImageSource.FromFile("onboarding3"),
                Hint = AppResources.onboarding_screen_three_hint
            },
        };

        // Setting CurrentItem runs OnCurrentItemChanged, so the skip text and description strings
        // are filled before the page is shown.
        CurrentItem = Items.First();
    }

    [RelayCommand]
    private async Task OnCloseTappedAsync()
    {
        await CloseOnboardingAsync();
    }

    [RelayCommand]
    private async Task OnSkipTappedAsync()
    {
        // On the last page the button shows the get_started text and finishes onboarding instead
        // of advancing.
        if (CurrentItem == Items.LastOrDefault())
        {
            await CloseOnboardingAsync();

            return;
        }

        // Skips items up to the current one, then takes the one after it; from the first of three
        // items this yields the second.
        CurrentItem = Items.SkipWhile(x => x != CurrentItem).Skip(1).FirstOrDefault();
    }

    private async Task CloseOnboardingAsync()
    {
        await _navigationService.CloseModalAsync();

        // The permission prompt is shown at most once; later closes only dismiss the modal.
        if (_settingsService.NotificationPermissionsRequested)
            return;

        var notificationPermissionGranted = await _subscriptionService.RequestNotificationPermissionAsync();
        // The flag is set whether or not permission was granted, so a denial is not asked again
        // here.
        _settingsService.NotificationPermissionsRequested = true;

        if (!notificationPermissionGranted)
            return;

        var allCounties = await _countyService.GetCountiesAsync();
        var checkedCounties = allCounties.Where(county => county.Checked).ToList();
        await _subscriptionService.SubscribeAsync(checkedCounties);
    }

    partial void OnCurrentItemChanged(OnboardingViewModel value)
    {
        // Checked before the null test, so a null value gets the next text.
        SkipText = value == Items.LastOrDefault()
            ? AppResources.get_started
            : AppResources.next;

        if (value is null)
            return;

        CurrentItemDescription = $"Introduktion. {value.Title}. {value.Text}";
        // For the second page this is its title, then n_of_n formatted with 2 and 3.
        ButtonHint = $"{value.Title}. Sida: {string.Format(AppResources.n_of_n, Items.IndexOf(value) + 1, Items.Count)}";
        ItemsPagingDescription = string.Format(AppResources.n_of_n, Items.IndexOf(value) + 1, Items.Count);
    }
}
