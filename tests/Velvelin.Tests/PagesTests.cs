/*
 * Resolves every listed page type from the running app's service provider inside app.Run and
 * checks the type of its BindingContext. Failures are collected rather than thrown, so a single
 * run reports every broken registration. AppShell has no view-model type, so it is only checked to
 * resolve as a Page.
 */
using Velvelin.Pages;
using Velvelin.Pages.Onboarding;
using Velvelin.Pages.PrepareYourself;
using Velvelin.Pages.Settings;
using Velvelin.Pages.Start;
using Velvelin.ViewModels;
using Velvelin.ViewModels.Pages;
using Velvelin.ViewModels.Pages.Onboarding;
using Velvelin.ViewModels.Pages.PrepareYourself;
using Velvelin.ViewModels.Pages.Settings;
using Velvelin.ViewModels.Pages.Start;

namespace Velvelin.Tests;

/// <summary>
/// Every page MauiProgram registers can be created from the app's service provider, bound to its
/// view model.
/// </summary>
public class PagesTests
{
    [Fact]
    public async Task Every_registered_page_resolves_with_its_view_model()
    {
        var pages = new (Type Page, Type? ViewModel)[]
        {
            (typeof(AppShell), null),
            (typeof(OnboardingPage), typeof(OnboardingPageViewModel)),
            (typeof(StartPage), typeof(StartPageViewModel)),
            (typeof(VmaPage), typeof(VmaPageViewModel)),
            (typeof(NewsPage), typeof(NewsPageViewModel)),
            (typeof(NoticePage), typeof(NoticePageViewModel)),
            (typeof(EditorialPage), typeof(EditorialPageViewModel)),
            (typeof(TopStoryPage), typeof(TopStoryPageViewModel)),
            (typeof(PrepareYourselfPage), typeof(PrepareYourselfPageViewModel)),
            (typeof(PrepareYourselfDetailsPage), typeof(PrepareYourselfDetailsPageViewModel)),
            (typeof(SettingsPage), typeof(SettingsPageViewModel)),
            (typeof(SubscriptionsPage), typeof(SubscriptionsPageViewModel)),
            (typeof(AboutPage), typeof(AboutPageViewModel)),
            (typeof(TestSettingsPage), typeof(TestSettingsPageViewModel)),
            (typeof(NotFoundPage), typeof(NotFoundPageViewModel)),
        };
        await using var app = await TestApp.StartAsync();

        var failures = app.Run(() =>
        {
            var failed = new List<string>();
            foreach (var (pageType, viewModelType) in pages)
            {
                try
                {
                    var page = Assert.IsAssignableFrom<Page>(app.Services.GetService(pageType));
                    // A null view-model type skips the binding check; a missing BindingContext is
                    // reported as "null".
                    if (viewModelType != null && page.BindingContext?.GetType() != viewModelType)
                    {
                        failed.Add($"{pageType.Name}: BindingContext is {page.BindingContext?.GetType().Name ?? "null"}");
                    }
                }
                catch (Exception exception)
                {
                    // The full exception text is kept, so an error in a page's or view model's
                    // construction shows its stack.
                    failed.Add($"{pageType.Name}: {exception}");
                }
            }
            return Task.FromResult(failed);
        });

        // The failures are joined one per line into the assertion message.
        Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
    }
}
