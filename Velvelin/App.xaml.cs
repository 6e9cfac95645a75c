/*
 * Root application object that sets up logging, keeps the local database filled from the API
 * whenever internet is available, and forwards connectivity, theme and resume events to the shell.
 * CreateWindow resolves a fresh AppShell from DI when the locale changes or no page exists yet.
 * OnStart registers push-notification handlers, then either runs first-launch setup (onboarding,
 * default settings, every county) or re-seeds empty counties and syncs the device when
 * notification permission holds. A tapped notification's data picks either a VMA id or a content
 * id plus type name; the matching item is fetched, mapped to a details view model and navigated
 * to.
 */
using AutoMapper;
using BusinessLogic.Enums;
using BusinessLogic.Integration.VelvelinV3Client.Enums;
using BusinessLogic.Integration.VelvelinV3Client.Models;
using BusinessLogic.Services.Interfaces;
using Velvelin.Helpers;
using Velvelin.Infrastructure;
using Velvelin.Navigation;
using Velvelin.PushNotifications;
using Velvelin.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using Plugin.Firebase.CloudMessaging;
using ICountyService = BusinessLogic.Services.Interfaces.ICountyService;


namespace Velvelin
{
    public partial class App : Microsoft.Maui.Controls.Application
    {
        private readonly IPrepareYourselfService _prepareYourselfService;
        private readonly ICountyService _countyService;
        private readonly IVelvelinService _velvelinService;
        private readonly INavigationService _navigationService;
        private readonly ISubscriptionService _subscriptionService;
        private readonly ISettingsService _settingsService;
        private readonly IMapper _mapper;
        /// <summary>
        /// Used in CreateWindow to resolve the AppShell, so a locale change gets a newly built
        /// shell.
        /// </summary>
        private readonly IServiceProvider _serviceProvider;
        private readonly ILogService _logService;

        public App(
            IPrepareYourselfService prepareYourselfService,
            ICountyService countyService,
            IVelvelinService velvelinService,
            INavigationService navigationService,
            ISubscriptionService subscriptionService,
            ISettingsService settingsService,
            IMapper mapper,
            IServiceProvider serviceProvider,
            ILogService logService,
            AppShell appShell)
        {
            _prepareYourselfService = prepareYourselfService;
            _countyService = countyService;
            _velvelinService = velvelinService;
            _navigationService = navigationService;
            _subscriptionService = subscriptionService;
            _settingsService = settingsService;
            _mapper = mapper;
            _serviceProvider = serviceProvider;
            _logService = logService;

            InitializeComponent();

            _logService.Setup();

            // The fill only starts here when online; if offline now, OnConnectivityChanged starts
            // it once access becomes Internet. The task is discarded, so the constructor does not
            // wait for it.
            if (Connectivity.NetworkAccess == NetworkAccess.Internet)
            {
                _ = _prepareYourselfService.PopulateDatabaseFromApiAsync();
            }
            Connectivity.ConnectivityChanged += OnConnectivityChanged;
            RequestedThemeChanged += OnRequestedThemeChanged;
        }

        #region Event Handlers

        protected override Window CreateWindow(IActivationState? activationState)
        {
            // SetLocale is the left operand, so it runs on every window creation even when
            // MainPage is still null.
            if (LocaleHelper.SetLocale() == LocaleStatus.LocaleChanged || MainPage == null)
            {
                // Only create a new AppShell when needed (e.g. first launch or locale changed) to minimize unnecessary UI rebuilds
                MainPage = _serviceProvider.GetService<AppShell>(); // Use DI instance
            }

            return base.CreateWindow(activationState);
        }

        /// <summary>
        /// Both push handlers are registered before the first-launch branch, so they are active
        /// even when that branch returns early.
        /// </summary>
        protected override async void OnStart()
        {
            base.OnStart();

            // Token Refresh Event Handler for Push Notifications
            CrossFirebaseCloudMessaging.Current.TokenChanged += async (_, args) =>
            {
                // Empty tokens are dropped so the subscription service only receives real tokens.
                if (string.IsNullOrEmpty(args.Token))
                    return;

                await _subscriptionService.OnTokenRefreshAsync(args.Token);
            };


            // Notification pressed Event Handler for Push Notifications
            CrossFirebaseCloudMessaging.Current.NotificationTapped += async (_, args) =>
            {
                // This runs before the data check, so even a tap with no data lands on the Start
                // route.
                await _navigationService.NavigateToAsync(Route.Start); // For some reason the page is emptied, causing error "No content page to attach to".

                if (args.Notification.Data is null)
                    return;

                // Missing keys leave these defaults, and the empty strings fail the checks below,
                // so nothing more happens after the Start navigation.
                var isVma = false;
                var id = "";
                var contentId = "";
                var contentTypeName = "";
                foreach (var key in args.Notification.Data.Keys)
                {
                    // Keys match case-insensitively; for example "isvma" with "True" sets isVma,
                    // while an unparsable value such as "yes" leaves it false.
                    if (key.Equals("IsVma", StringComparison.InvariantCultureIgnoreCase))
                    {
                        isVma = bool.TryParse(args.Notification.Data[key], out var result) && result;
                    }
                    else if (key.Equals("Id", StringComparison.InvariantCultureIgnoreCase))
                    {
                        id = args.Notification.Data[key];
                    }
                    else if (key.Equals("ContentId", StringComparison.InvariantCultureIgnoreCase))
                    {
                        contentId = args.Notification.Data[key];
                    }
                    else if (key.Equals("ContentTypeName", StringComparison.InvariantCultureIgnoreCase))
                    {
                        contentTypeName = args.Notification.Data[key];
                    }
                }

                // A VMA with an Id wins, and ContentId is then ignored; content navigation needs
                // both ContentId and ContentTypeName.
                if (isVma && !string.IsNullOrEmpty(id))
                {
                    await TryNavigateToVmaPageAsync(id);
                }
                else if (!string.IsNullOrEmpty(contentId) && !string.IsNullOrEmpty(contentTypeName))
                {
                    await TryNavigateToDetailsPageAsync(contentId, contentTypeName);
                }
            };

            // First launch shows onboarding and seeds settings and counties, then returns,
            // skipping the county check and the permission request.
            if (VersionTracking.IsFirstLaunchEver)
            {
                await _navigationService.NavigateToAsync(Route.Onboarding);
                await ConfigureForFirstLaunchAsync();
                return;
            }

            // On later launches an empty county table is re-seeded with every county selected.
            if ((await _countyService.GetCountiesAsync()).Count == 0)
            {
                await AddCountiesToDbAsync();
            }

            // The sync runs only when permission is granted and is not awaited.
            if (await CheckNotificationPermissionAsync())
                _ = _subscriptionService.SyncDeviceAsync();
        }

        protected override void OnResume()
        {
            base.OnResume();

            if (MainPage is AppShell shell)
            {
                shell.OnResume();
            }
        }

        /// <summary>
        /// The shell is told first, then every change that reaches Internet starts another database
        /// fill.
        /// </summary>
        private void OnConnectivityChanged(object? sender, ConnectivityChangedEventArgs e)
        {
            if (MainPage is AppShell shell)
            {
                shell.OnConnectivityChanged(e.NetworkAccess);
            }

            if (e.NetworkAccess == NetworkAccess.Internet)
            {
                _ = _prepareYourselfService.PopulateDatabaseFromApiAsync();
            }
        }

        private void OnRequestedThemeChanged(object? sender, AppThemeChangedEventArgs e)
        {
            if (MainPage is AppShell shell)
            {
                shell.OnRequestedThemeChanged(e.RequestedTheme);
            }
        }

        #endregion

        #region Private functions

        private async Task ConfigureForFirstLaunchAsync()
        {
            // Both notification kinds start enabled on first launch.
            _settingsService.EditorialNotificationsEnabled = true;
            _settingsService.VmaEnabled = true;

            await AddCountiesToDbAsync();
        }

        private async Task AddCountiesToDbAsync()
        {
            // One DTO per CountiesEnum value, each Checked, so every county starts selected.
            var counties = Enum.GetValues<CountiesEnum>().Select(county => new BusinessLogic.Dtos.CountyDto()
            {
                County = county,
                Checked = true
            }).ToList();

            await _countyService.SaveCountiesAsync(counties);
        }

        /// <summary>
        /// The first call prompts and records the request whatever the answer; later calls only
        /// read the current state. If the user denies at first, this returns false, and the next
        /// launch checks the permission without prompting again.
        /// </summary>
        private async Task<bool> CheckNotificationPermissionAsync()
        {
            if (_settingsService.NotificationPermissionsRequested == false)
            {
                var notificationPermissionsGranted = await _subscriptionService.RequestNotificationPermissionAsync();
                _settingsService.NotificationPermissionsRequested = true;

                return notificationPermissionsGranted;
            }

            return await _subscriptionService.CheckNotificationPermissionAsync();
        }

        private async Task TryNavigateToVmaPageAsync(string identifier)
        {
            // Loads the whole VMA list and matches Identifier case-insensitively; when nothing
            // matches, null is passed on and the generic overload returns without navigating.
            var vmas = await _velvelinService.GetVMAAsync();
            var vmaItem = vmas.FirstOrDefault(x =>
                x.Identifier.Equals(identifier, StringComparison.InvariantCultureIgnoreCase));
            await TryNavigateToDetailsPageAsync<VmaDetailsViewModel>(vmaItem);
        }

        private async Task TryNavigateToDetailsPageAsync(string contentId, string contentTypeName)
        {
            // Type names compare case-insensitively and an unknown name does nothing; news items
            // match on Identifier, while top stories and notices match on Id.
            if (contentTypeName.Equals("newspage", StringComparison.InvariantCultureIgnoreCase))
            {
                var news = await _velvelinService.GetNewsAsync();
                var newsItem = news.FirstOrDefault(x =>
                    x.Identifier.Equals(contentId, StringComparison.InvariantCultureIgnoreCase));
                await TryNavigateToDetailsPageAsync<NewsDetailsViewModel>(newsItem);
            }
            else if (contentTypeName.Equals("topstorypage", StringComparison.InvariantCultureIgnoreCase))
            {
                var topStories = await _velvelinService.GetTopStoriesAsync();
                var topStoryItem = topStories.FirstOrDefault(x =>
                    x.Id.Equals(contentId, StringComparison.InvariantCultureIgnoreCase));
                await TryNavigateToDetailsPageAsync<TopStoryDetailsViewModel>(topStoryItem);
            }
            else if (contentTypeName.Equals("featurepage", StringComparison.InvariantCultureIgnoreCase))
            {
                // A local prepare-yourself page with this id takes precedence and is opened by id;
                // only otherwise is the notice list searched.
                if (_prepareYourselfService.PageExists(contentId))
                {
                    await _navigationService.NavigateToAsync(Route.PrepareYourselfDetails, new KeyValuePair<string, string>("id", contentId));
                    return;
                }

                var notices = await _velvelinService.GetNoticesAsync();
                var noticeItem = notices.FirstOrDefault(x =>
                    x.Id.Equals(contentId, StringComparison.InvariantCultureIgnoreCase));

                if (noticeItem is null)
                    return;

                // Notice types other than these two fall through without navigating.
                switch (noticeItem.NoticeType)
                {
                    case NoticeTypeV3.Notice:
                        await TryNavigateToDetailsPageAsync<NoticeDetailsViewModel>(noticeItem);
                        break;
                    case NoticeTypeV3.Editorial:
                        await TryNavigateToDetailsPageAsync<EditorialDetailsViewModel>(noticeItem);
                        break;
                }
            }
        }

        /// <summary>
        /// Maps the item to T with AutoMapper and picks the route from the runtime type of the
        /// result. A T outside the five listed types throws NotImplementedException, and the view
        /// model is passed as the "details" parameter.
        /// </summary>
        private async Task TryNavigateToDetailsPageAsync<T>(object? item) where T : StartPageDetailsViewModel
        {
            // A null item skips mapping, and the null check below then returns without navigating.
            var detailsViewModel = item is null ? default : _mapper.Map<T>(item);

            if (detailsViewModel is null)
                return;

            var route = detailsViewModel switch
            {
                VmaDetailsViewModel => Route.Vma,
                NewsDetailsViewModel => Route.News,
                NoticeDetailsViewModel => Route.Notice,
                EditorialDetailsViewModel => Route.Editorial,
                TopStoryDetailsViewModel => Route.TopStory,
                _ => throw new NotImplementedException()
            };

            await _navigationService.NavigateToAsync(route, new KeyValuePair<string, object>("details", detailsViewModel));
        }

        #endregion
    }
}
