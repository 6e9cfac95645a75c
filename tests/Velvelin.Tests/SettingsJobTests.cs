/*
 * Three tests drive the app that TestApp starts in-process. Each one calls view-model commands on
 * the device's main thread through app.Run, then calls Settle so that navigation and requests can
 * finish. It then checks the top page, the "browser" and "share" lines in app.Reports, the device
 * record held by the push API, or the Firebase topics. The county test restarts the app on the
 * same device to show that the choice persists. The test-API test runs a second server of its own.
 */
using BusinessLogic.Integration.VelvelinPushClient.Models;
using BusinessLogic.Integration.VelvelinV3Client.Enums;
using BusinessLogic.Integration.VelvelinV3Client.Models;
using BusinessLogic.Services.Interfaces;
using Microsoft.AspNetCore.Builder;
using Newtonsoft.Json;
using Stubs.Api;
using Velvelin.Navigation;
using Velvelin.Pages.Settings;
using Velvelin.ViewModels.Pages.Settings;

namespace Velvelin.Tests;

/// <summary>
/// The settings jobs, through the app as it starts: the settings list and test mode, choosing
/// counties, and the test settings.
/// </summary>
public class SettingsJobTests
{
    [Fact]
    public async Task Settings_open_the_app_s_pages_and_addresses_and_five_taps_on_the_version_add_the_test_settings()
    {
        // Denied is the answer to the permission prompt on this first launch.
        await using var app = await TestApp.StartAsync(PermissionStatus.Denied);
        app.CloseOnboarding();
        var settings = (SettingsPageViewModel)app.ShowTab("Settings").BindingContext;

        // Flattening every group shows that no internal item routes to the test settings before
        // the taps.
        Assert.DoesNotContain(settings.Items.SelectMany(group => group), item => item is InternalSettingsItemViewModel { Route: Route.TestSettings });
        for (var tap = 0; tap < 5; tap++)
        {
            app.Run(() => settings.VersionInfoTappedCommand.ExecuteAsync(null));
        }

        // Single fails if the item is missing or present twice, so it also proves that five taps
        // add exactly one item.
        var testSettings = settings.Items.SelectMany(group => group).OfType<InternalSettingsItemViewModel>().Single(item => item.Route == Route.TestSettings);
        app.Run(() => settings.ItemTappedCommand.ExecuteAsync(testSettings));
        // TopPage reads the last modal page or the Shell's current page, so navigation must settle
        // first.
        app.Settle();
        Assert.IsType<TestSettingsPage>(app.TopPage);

        app.Run(() => app.Get<INavigationService>().NavigateToAsync(Route.NotFound));
        app.Settle();
        Assert.IsType<Velvelin.Pages.NotFoundPage>(app.TopPage);

        // The expected reports below show that this item tries a market address, finds no app for
        // it, and then opens Uris.GooglePlayWeb.
        app.Run(() => settings.ItemTappedCommand.ExecuteAsync(settings.Items[1].OfType<ExternalSettingsItemViewModel>().First()));
        // The view model is built by hand around the app's navigation service, not resolved from
        // the container.
        var about = new AboutPageViewModel(app.Get<INavigationService>());
        // The app address has no handler, so the reports show the web address as the fallback.
        app.Run(() => about.LinkTappedCommand.ExecuteAsync(new ExternalLink { AppUrl = "fb://page/1", WebUrl = "https://facebook.com/velvelin" }));
        // Assert.Equal compares in order, so the fallback must follow each failed app address.
        Assert.Equal(new[]
        {
            "browser: market://dev?id=0000000000 (no app for this address)",
            $"browser: {Uris.GooglePlayWeb}",
            "browser: fb://page/1 (no app for this address)",
            "browser: https://facebook.com/velvelin"
        }, app.Reports.Where(line => line.StartsWith("browser")));
    }

    [Fact]
    public async Task Turning_one_county_off_leaves_the_push_API_with_the_others_and_drops_its_topic_and_the_next_start_keeps_it()
    {
        await using var app = await TestApp.StartAsync();
        app.CloseOnboarding();
        // A fresh view model is needed after StartAgain, because the old one belongs to the
        // previous service provider.
        SubscriptionsPageViewModel OpenSubscriptions()
        {
            app.ShowTab("Settings");
            app.Run(() => app.Get<INavigationService>().NavigateToAsync(Route.Subscriptions));
            app.Settle();
            return (SubscriptionsPageViewModel)Assert.IsType<SubscriptionsPage>(app.TopPage).BindingContext;
        }

        var page = OpenSubscriptions();
        var skane = page.Counties.Single(county => county.Name == "Skåne");

        skane.Checked = false;
        // The command runs twice with Checked false, and the result below must still be a single
        // deselection.
        app.Run(() => page.CountyToggledCommand.ExecuteAsync(skane));
        app.Run(() => page.CountyToggledCommand.ExecuteAsync(skane));
        app.Settle();

        Assert.False(page.AllCountiesSelected);
        var device = app.Run(() => app.Get<IVelvelinPushService>().GetDeviceAsync());
        Assert.Equal(20, device.Counties!.Count);
        // 12 is the id the test expects for Skåne, and its Firebase topic is that id as a string.
        Assert.DoesNotContain(12, device.Counties);
        Assert.False(device.AllCountiesSubscribed);
        Assert.DoesNotContain("12", TestApp.Firebase.Topics);
        Assert.Equal(20, TestApp.Firebase.Topics.Count);

        // The relaunch reuses the device folder and its database, so the choice must come back
        // from storage.
        app.StartAgain();
        page = OpenSubscriptions();
        Assert.False(page.Counties.Single(county => county.Name == "Skåne").Checked);
        Assert.Equal(20, page.Counties.Count(county => county.Checked));
        device = app.Run(() => app.Get<IVelvelinPushService>().GetDeviceAsync());
        Assert.Equal(20, device.Counties!.Count);
        Assert.False(device.AllCountiesSubscribed);
    }

    [Fact]
    public async Task The_test_API_switch_sends_the_next_request_to_the_test_server_and_logs_are_shared_as_a_zip()
    {
        var testData = Directory.CreateTempSubdirectory("velvelin-test-api-").FullName;
        File.WriteAllText(Path.Combine(testData, "notices.json"), JsonConvert.SerializeObject(new[] { new Notice { Id = "from-test", NoticeType = NoticeTypeV3.Notice } }));
        // Port 0 lets the server pick a free port, which is read back from Urls after the start.
        await using var testServer = ApiServer.Create(testData, "--urls", "http://127.0.0.1:0");
        await testServer.StartAsync();
        await using var app = await TestApp.StartAsync(PermissionStatus.Denied);
        // This overrides the test_api_url that Launch pointed at the app's own server.
        Preferences.Set("test_api_url", testServer.Urls.First() + "/");
        var testSettings = app.Get<TestSettingsPageViewModel>();
        var velvelin = app.Get<IVelvelinService>();

        // The app's own server answers with no notices.
        Assert.Empty(app.Run(() => velvelin.GetNoticesAsync()));
        // Flipping the switch alone redirects the very next request, with no relaunch.
        testSettings.UseTestApi = true;
        Assert.Equal("from-test", Assert.Single(app.Run(() => velvelin.GetNoticesAsync())).Id);

        testSettings.ActivateLogging = true;
        app.Run(() => velvelin.GetNoticesAsync());
        app.Run(() => testSettings.GetLogsCommand.ExecuteAsync(null));
        // The share report carries the zip path after its "share: file " prefix.
        var zip = Assert.Single(app.Reports, line => line.StartsWith("share: file ")).Substring("share: file ".Length);
        using var archive = System.IO.Compression.ZipFile.OpenRead(zip);
        using var log = new StreamReader(Assert.Single(archive.Entries).Open());
        Assert.Contains("Sending GET-request to notices", log.ReadToEnd());
        // Logging is switched back off, and the folder is removed before the test server is
        // disposed.
        testSettings.ActivateLogging = false;
        Directory.Delete(testData, true);
    }
}
