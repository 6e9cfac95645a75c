using Velvelin.Navigation;
using CommunityToolkit.Maui;
#if ANDROID
using Velvelin.Platforms.Android.Handlers;
using Velvelin.Platforms.Android.Extensions;
using Plugin.Firebase.Core.Platforms.Android;
#endif
using Velvelin.ViewModels;
using Velvelin.ViewModels.Pages;
using Velvelin.Pages;
using Velvelin.Pages.PrepareYourself;
using Velvelin.Pages.Settings;
using Velvelin.Resources.Translations;
using Velvelin.Pages.Onboarding;
using Velvelin.Pages.Start;
using Plugin.Firebase.CloudMessaging;
using Velvelin.PushNotifications;
using Velvelin.Controls;
using Velvelin.ViewModels.Pages.Onboarding;
using Velvelin.ViewModels.Pages.PrepareYourself;
using Velvelin.ViewModels.Pages.Settings;
using Velvelin.ViewModels.Pages.Start;
using CommunityToolkit.Maui.Views;
using BusinessLogic.Services.Interfaces;
using BusinessLogic.Services;
using Velvelin.Infrastructure;
using Microsoft.Maui.LifecycleEvents;
using Microsoft.Extensions.Logging;
using BusinessLogic.Repository.Interfaces;
using BusinessLogic.Repository;
using BusinessLogic.Integration.VelvelinV3Client;
using BusinessLogic.Integration.VelvelinPushClient;

namespace Velvelin;
public static class MauiProgram
{
    public static MauiApp CreateMauiApp()
    {
        var builder = MauiApp
            .CreateBuilder()
            .UseMauiApp<App>()
            .UseMauiCommunityToolkit()
            .ConfigureFonts(fonts =>
            {
                // The alias names, not the file names, are what styles and XAML use as FontFamily.
                // Renaming an alias breaks every reference to it.
                fonts.AddFont("Futura-Book.otf", "FuturaBook");
                fonts.AddFont("Futura-Bold.otf", "FuturaBold");
                fonts.AddFont("Futura-Heavy.otf", "FuturaHeavy");
            })
            .ConfigureEssentials(essentials => essentials.UseVersionTracking())
            .ConfigureMauiHandlers(handlers =>
                {
#if ANDROID
                    // These platform handlers replace the default MAUI handlers for all instances
                    // of these controls app-wide, not only on selected pages.
                    handlers.AddHandler<Shell, ShellHandler>();
                    handlers.AddHandler<ScrollView, ScrollViewHandler>();
                    handlers.AddHandler<ListView, ListViewHandler>();
                    handlers.AddHandler<CollectionView, CollectionViewHandler>();
                    handlers.AddHandler<FocusableBorder, FocusableBorderHandler>();
#endif
                });

        // Default providers are cleared so log output goes only to the providers added next.
        builder.Logging.ClearProviders();
        builder.Logging.AddLoggingProviders();

        builder
            .RegisterAutoMapper()
            .RegisterModels()
            .RegisterRepositories()
            .RegisterServices()
            .RegisterIntegrationClients()
            .RegisterFirebaseServices();

        return builder.Build();
    }

    private static MauiAppBuilder RegisterFirebaseServices(this MauiAppBuilder builder)
    {
        // This only guards registering the callback. CrossFirebase.Initialize runs later, in the
        // activity's OnCreate, so an exception there is not caught here.
        try
        {
            builder.ConfigureLifecycleEvents(events =>
            {
#if ANDROID
                // Firebase is initialized from the Android activity because it needs the activity
                // instance.
                events.AddAndroid(android => android.OnCreate((activity, _) =>
                    CrossFirebase.Initialize(activity)));
#endif
            });
        }
        catch (Exception ex)
        {
            Console.WriteLine($"Error trying to initialize Firebase\n{ex}");
        }

        return builder;
    }

    private static MauiAppBuilder RegisterAutoMapper(this MauiAppBuilder builder)
    {
        builder.Services.AddAutoMapper(typeof(AutomapperProfile));
        return builder;
    }

    private static MauiAppBuilder RegisterModels(this MauiAppBuilder builder)
    {
        // Each resolution creates a new shell, so it should be resolved once at startup.
        builder.Services.AddTransient<AppShell>();

        // Pages
        builder.Services.AddTransient<OnboardingPage>();

        builder.Services.AddTransient<StartPage>();
        builder.Services.AddTransient<VmaPage>();
        builder.Services.AddTransient<NewsPage>();     
        builder.Services.AddTransient<NoticePage>();
        builder.Services.AddTransient<EditorialPage>();
        builder.Services.AddTransient<TopStoryPage>();

        builder.Services.AddTransient<PrepareYourselfPage>();
        builder.Services.AddTransient<PrepareYourselfDetailsPage>();

        builder.Services.AddTransient<SettingsPage>();
        builder.Services.AddTransient<SubscriptionsPage>();
        builder.Services.AddTransient<AboutPage>();
        builder.Services.AddTransient<TestSettingsPage>();

        builder.Services.AddTransient<NotFoundPage>();

        // View Models
        builder.Services.AddTransient<OnboardingPageViewModel>();

        builder.Services.AddTransient<StartPageViewModel>();
        builder.Services.AddTransient<VmaPageViewModel>();
        builder.Services.AddTransient<NewsPageViewModel>();      
        builder.Services.AddTransient<NoticePageViewModel>();
        builder.Services.AddTransient<EditorialPageViewModel>();
        builder.Services.AddTransient<TopStoryPageViewModel>();


        builder.Services.AddTransient<PrepareYourselfPageViewModel>();
        builder.Services.AddTransient<PrepareYourselfDetailsPageViewModel>();

        builder.Services.AddTransient<SettingsPageViewModel>();
        builder.Services.AddTransient<SubscriptionsPageViewModel>();
        builder.Services.AddTransient<AboutPageViewModel>();
        builder.Services.AddTransient<TestSettingsPageViewModel>();

        builder.Services.AddTransient<NotFoundPageViewModel>();

        return builder;
    }

    private static MauiAppBuilder RegisterRepositories(this MauiAppBuilder builder)
    {
        // These are open generic registrations, so any IRepository<T> resolves to Repository<T>.
        // Scoped instances resolved from the root provider live as long as the app.
        builder.Services.AddScoped(typeof(IRepository<>), typeof(Repository<>));
        builder.Services.AddScoped(typeof(IAsyncRepository<,>), typeof(AsyncRepository<,>));

        return builder;
    }

    private static MauiAppBuilder RegisterServices(this MauiAppBuilder builder)
    {
        builder.Services.AddSingleton<ICountyService, CountyService>();
        builder.Services.AddSingleton<IPrepareYourselfService, PrepareYourselfService>();
        builder.Services.AddSingleton<INewsService, NewsService>();
        builder.Services.AddSingleton<IVelvelinPushService, VelvelinPushService>();

        // SettingsService is registered once per interface, so the two get separate singleton
        // instances. State held in one is not seen through the other.
        builder.Services.AddSingleton<ISettingsService, SettingsService>();
        builder.Services.AddSingleton<IApiConfigService, SettingsService>();
        builder.Services.AddSingleton<INavigationService, NavigationService>();
        builder.Services.AddSingleton<ISubscriptionService, SubscriptionService>();
        builder.Services.AddSingleton<ILogService, LogService>();
        return builder;
    }

    private static MauiAppBuilder RegisterIntegrationClients(this MauiAppBuilder builder)
    {
        // This applies to every HttpClient created through the client factory, not only the
        // clients below.
        builder.Services.ConfigureHttpClientDefaults(clientBuilder =>
        {
            clientBuilder.UseSocketsHttpHandler((handler, _) =>
            {
                // Pooled connections are replaced every five minutes, so long-lived singleton
                // clients pick up DNS changes.
                handler.PooledConnectionLifetime = TimeSpan.FromMinutes(5);
            });
        });

        // Clients are singletons and keep their HttpClient for the app lifetime. This relies on
        // the connection lifetime set above.
        builder.Services.AddSingleton<IVelvelinV3Client, VelvelinV3Client>();
        builder.Services.AddSingleton<IVelvelinService, VelvelinService>();

        builder.Services.AddSingleton<IVelvelinPushClient, VelvelinPushClient>();

        return builder;
    }
}
