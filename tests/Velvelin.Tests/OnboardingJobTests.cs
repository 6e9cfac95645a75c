/*
 * Covers first launch, where onboarding is the top page, and the two ways out of it. In the first,
 * StartAsync runs without a permission argument (the granted case) and the test skips through
 * three screens. In the second, the permission is denied and onboarding is closed directly. Each
 * test then checks that the modal stack is empty and what reached the push service and the
 * Firebase stub.
 */
using BusinessLogic.Integration.VelvelinPushClient.Models;
using BusinessLogic.Services.Interfaces;
using Velvelin.Pages.Onboarding;
using Velvelin.ViewModels.Pages.Onboarding;

namespace Velvelin.Tests;

/// <summary>
/// First launch: onboarding opens over Start; closing it asks for the notification permission and,
/// when granted, subscribes every county.
/// </summary>
public class OnboardingJobTests
{
    [Fact]
    public async Task Closing_onboarding_with_permission_granted_registers_the_device_with_all_counties()
    {
        await using var app = await TestApp.StartAsync();
        var onboarding = Assert.IsType<OnboardingPage>(app.TopPage);
        var viewModel = (OnboardingPageViewModel)onboarding.BindingContext;

        // Three skip taps walk through the onboarding screens, and the last one closes it.
        for (var screen = 0; screen < 3; screen++)
        {
            app.Run(() => viewModel.SkipTappedCommand.ExecuteAsync(null));
        }
        app.Settle();

        Assert.Empty(Shell.Current.Navigation.ModalStack);
        // The stored device is read through the push service inside app.Run.
        var device = app.Run(() => app.Get<IVelvelinPushService>().GetDeviceAsync());
        Assert.True(device.AllCountiesSubscribed);
        // 21 counties are stored and 21 Firebase topics subscribed, one topic per county.
        Assert.Equal(21, device.Counties!.Count);
        Assert.True(device.VmaNotificationsEnabled && device.EditorialNotificationsEnabled);
        Assert.Equal(21, TestApp.Firebase.Topics.Count);
    }

    [Fact]
    public async Task Closing_onboarding_with_permission_denied_sends_nothing()
    {
        await using var app = await TestApp.StartAsync(PermissionStatus.Denied);
        var viewModel = (OnboardingPageViewModel)app.TopPage.BindingContext;

        app.Run(() => viewModel.CloseTappedCommand.ExecuteAsync(null));
        app.Settle();

        Assert.Empty(Shell.Current.Navigation.ModalStack);
        // With permission denied, no Firebase token is requested and no topic is subscribed.
        Assert.Null(TestApp.Firebase.Token);
        Assert.Empty(TestApp.Firebase.Topics);
    }
}
