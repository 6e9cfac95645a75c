using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using Plugin.Firebase.CloudMessaging;
using Realms;
using Stubs.Api;
using Stubs.Device;

namespace Velvelin.Tests;

/// <summary>
/// The app as the host starts it: the device stand-in (a new device in a temporary folder, which
/// also holds the database), the replacement server in-process over a data folder the test writes,
/// MauiProgram.CreateMauiApp(), the window and OnStart. Work runs on the device's main thread
/// through Run.
/// </summary>
public sealed class TestApp : IAsyncDisposable
{
    private readonly WebApplication _server;

    private readonly string _deviceFolder = Directory.CreateTempSubdirectory("velvelin-device-").FullName;

    private TestApp(string dataFolder, WebApplication server)
    {
        DataFolder = dataFolder;
        _server = server;
    }

    public string DataFolder { get; }
    public List<string> Reports { get; } = new();
    public IServiceProvider Services { get; private set; } = null!;
    public Window Window { get; private set; } = null!;
    public static FirebaseCloudMessagingImplementation Firebase => (FirebaseCloudMessagingImplementation)CrossFirebaseCloudMessaging.Current;

    /// <summary>
    /// Starts a first launch; <paramref name="data"/> names the data files to write, e.g.
    /// ("notices", new[] { ... }).
    /// </summary>
    public static async Task<TestApp> StartAsync(PermissionStatus answer = PermissionStatus.Granted, params (string Kind, object Items)[] data)
    {
        var folder = Directory.CreateTempSubdirectory("velvelin-data-").FullName;
        var server = ApiServer.Create(folder, "--urls", "http://127.0.0.1:0");
        await server.StartAsync();
        var app = new TestApp(folder, server);
        foreach (var (kind, items) in data)
        {
            app.WriteData(kind, items);
        }

        Firebase.Reset();
        RealmConfiguration.DefaultConfiguration = new(Path.Combine(app._deviceFolder, "velvelin.realm"));
        app.Launch(answer);
        return app;
    }

    /// <summary>
    /// Starts the app again on the same device, as a phone does after the app was closed.
    /// </summary>
    public void StartAgain() => Launch(PermissionStatus.Granted);

    private void Launch(PermissionStatus answer)
    {
        PhoneDevice.Install(_deviceFolder, "2.1.0", "57", Reports.Add);
        PhoneDevice.PermissionAnswer = answer;
        var address = _server.Urls.First() + "/";
        foreach (var key in new[] { "api_url", "push_api_url", "test_api_url", "test_push_api_url" })
        {
            Preferences.Set(key, address);
        }

        Run(() =>
        {
            var mauiApp = MauiProgram.CreateMauiApp();
            Services = mauiApp.Services;
            Window = PhonePlatform.Launch(mauiApp);
            return Task.CompletedTask;
        });
        Settle();
    }

    public T Get<T>() where T : notnull => Services.GetRequiredService<T>();

    /// <summary>
    /// Closes the first launch's onboarding with its × and lets the page below appear.
    /// </summary>
    public void CloseOnboarding()
    {
        var onboarding = (Velvelin.ViewModels.Pages.Onboarding.OnboardingPageViewModel)TopPage.BindingContext;
        Run(() => onboarding.CloseTappedCommand.ExecuteAsync(null));
        Settle();
        Run(() =>
        {
            PhonePlatform.CreateShownTab();
            return Task.CompletedTask;
        });
        Settle();
    }

    /// <summary>
    /// A finger on the tab bar; the platform then creates the tab's page.
    /// </summary>
    public Page ShowTab(string route)
    {
        Run(() =>
        {
            Assert.True(PhonePlatform.ShowTab(route));
            return Task.CompletedTask;
        });
        Settle();
        return TopPage;
    }

    public void WriteData(string kind, object items) =>
        File.WriteAllText(Path.Combine(DataFolder, kind + ".json"), JsonConvert.SerializeObject(items));

    public Page TopPage => Shell.Current.Navigation.ModalStack.LastOrDefault() ?? Shell.Current.CurrentPage;

    public void Run(Func<Task> work) => PhoneDevice.Dispatcher.Run(work, TimeSpan.FromSeconds(20));

    public T Run<T>(Func<Task<T>> work) => PhoneDevice.Dispatcher.Run(work, TimeSpan.FromSeconds(20));

    /// <summary>
    /// Lets the work a step started (requests, navigation, timers) run for a moment.
    /// </summary>
    public void Settle() => PhoneDevice.Dispatcher.RunFor(TimeSpan.FromMilliseconds(600));

    /// <summary>
    /// Runs the main thread until <paramref name="done"/> holds (requests and navigation take their
    /// time), then a moment more.
    /// </summary>
    public void Until(Func<bool> done)
    {
        Run(async () =>
        {
            while (!done())
            {
                await Task.Delay(20);
            }
        });
        Settle();
    }

    public async ValueTask DisposeAsync()
    {
        await _server.DisposeAsync();
        Realm.DeleteRealm(RealmConfiguration.DefaultConfiguration);
        Directory.Delete(DataFolder, true);
        Directory.Delete(_deviceFolder, true);
    }
}
