/*
 * Drives the whole app through TestApp with stored content data sets named "notices", "features",
 * "vmas" and "news". The tests close onboarding and then work on the page and view model found on
 * app.TopPage. Commands run through app.Run and are followed by app.Settle or app.Until, so
 * navigation completes before assertions. Timers advance through PhoneDevice.Dispatcher.RunFor.
 * Notices holds two editorials and one notice, and Features holds two pages whose SortOrder
 * reverses their array order.
 */
using BusinessLogic.Integration.VelvelinV3Client.Enums;
using BusinessLogic.Integration.VelvelinV3Client.Models;
using Stubs.Device;
using Velvelin.Pages.PrepareYourself;
using Velvelin.Pages.Start;
using Velvelin.ViewModels;
using Velvelin.ViewModels.Pages.PrepareYourself;
using Velvelin.ViewModels.Pages.Start;

namespace Velvelin.Tests;

/// <summary>
/// The content jobs, through the app as it starts: the start page's carousel and the editorial page,
/// tapped push notifications, and the preparedness tab.
/// </summary>
public class ContentJobTests
{
    /// <summary>
    /// editorial-2 links the feature-water page, which the start-page test follows from the
    /// editorial page.
    /// </summary>
    private static readonly Notice[] Notices =
    {
        new() { Id = "editorial-1", NoticeType = NoticeTypeV3.Editorial, Headline = "Förbered dig för vintern" },
        new() { Id = "notice-1", NoticeType = NoticeTypeV3.Notice, Headline = "Snöoväder" },
        new() { Id = "editorial-2", NoticeType = NoticeTypeV3.Editorial, Headline = "Ha vatten hemma", FeaturePages = { new FeaturePage { Id = "feature-water", Title = "Vatten" } } },
    };

    /// <summary>
    /// SortOrder puts "Värme" (1) before "Vatten" (2) in the preparedness list, although the array
    /// lists Vatten first.
    /// </summary>
    private static readonly Feature[] Features =
    {
        new() { Id = "feature-water", Headline = "Vatten", SortOrder = 2, Checklist = { new ChecklistBlock { Title = "Att ha hemma", Bullets = { "Dunkar" } } } },
        new() { Id = "feature-heat", Headline = "Värme", SortOrder = 1 },
    };

    [Fact]
    public async Task The_start_page_shows_the_editorial_items_and_a_tapped_card_opens_its_page()
    {
        await using var app = await TestApp.StartAsync(PermissionStatus.Denied, ("notices", Notices), ("features", Features));
        app.CloseOnboarding();

        var startPage = Assert.IsType<StartPage>(app.TopPage);
        var start = (StartPageViewModel)startPage.BindingContext;
        // notice-1 is not in the carousel; only the two Editorial items are, in their stored
        // order.
        Assert.Equal(new[] { "editorial-1", "editorial-2" }, start.EditorialList!.Select(item => item.Details!.Id));

        // The carousel moves on by itself after five seconds; a swipe to the right goes back.
        PhoneDevice.Dispatcher.RunFor(TimeSpan.FromSeconds(5.3));
        // 5.3 seconds passes the five-second interval once, so the position moves from 0 to 1
        // exactly.
        Assert.Equal(1, start.EditorialList.CurrentItemPosition);
        // A pan of +100 on the x axis is a swipe to the right, which moves the carousel from 1
        // back to 0.
        IPanGestureController pan = startPage.Content.GestureRecognizers.OfType<PanGestureRecognizer>().Single();
        pan.SendPanStarted(startPage.Content, 1);
        pan.SendPan(startPage.Content, 100, 0, 1);
        pan.SendPanCompleted(startPage.Content, 1);
        Assert.Equal(0, start.EditorialList.CurrentItemPosition);

        // Next moves to position 1, editorial-2, so the tap below opens "Ha vatten hemma".
        start.EditorialList.Next();
        app.Run(() => start.ItemTappedCommand.ExecuteAsync(start));
        app.Settle();

        var editorial = (EditorialPageViewModel)Assert.IsType<EditorialPage>(app.TopPage).BindingContext;
        Assert.Equal("Ha vatten hemma", editorial.Details!.Headline);
        // An internal link of type PrepareYourself with the id feature-water opens that feature's
        // details page.
        app.Run(() => editorial.InternalLinkTappedCommand.ExecuteAsync(new("feature-water", InternalLinkType.PrepareYourself)));
        app.Settle();
        Assert.Equal("Vatten", ((PrepareYourselfDetailsPageViewModel)Assert.IsType<PrepareYourselfDetailsPage>(app.TopPage).BindingContext).Details!.Headline);
    }

    [Fact]
    public async Task A_tapped_notification_opens_the_item_it_names_or_leaves_Start()
    {
        await using var app = await TestApp.StartAsync(PermissionStatus.Denied,
            ("notices", Notices), ("features", Features),
            ("vmas", new[] { new Vma { Identifier = "vma-1", Headline = "Brand i Solna" } }),
            ("news", new[] { new News { Identifier = "news-1", Headline = "Färjor inställda" } }));
        app.CloseOnboarding();

        // Raises a notification tap with the given data through the Firebase stub, then waits
        // until a page of type TPage is on top and returns it.
        Page Tap<TPage>(params (string Key, string Value)[] data)
        {
            app.Run(() =>
            {
                TestApp.Firebase.RaiseNotificationTapped(data.ToDictionary(pair => pair.Key, pair => pair.Value));
                return Task.CompletedTask;
            });
            app.Until(() => app.TopPage is TPage);
            return app.TopPage;
        }

        // A VMA tap uses the "isvma" and "ID" keys; "VMA-1" still finds the item stored as
        // "vma-1".
        Assert.Equal("Brand i Solna", ((VmaPageViewModel)Tap<VmaPage>(("isvma", "True"), ("ID", "VMA-1")).BindingContext).Details!.Headline);
        Assert.Equal("Färjor inställda", ((NewsPageViewModel)Tap<NewsPage>(("ContentTypeName", "NewsPage"), ("ContentId", "news-1")).BindingContext).Details!.Headline);
        // Content type "featurepage" opens whatever item has the id: here a feature, then a notice
        // and an editorial below.
        Tap<PrepareYourselfDetailsPage>(("ContentTypeName", "featurepage"), ("ContentId", "feature-water"));
        Assert.Equal("Snöoväder", ((NoticePageViewModel)Tap<NoticePage>(("ContentTypeName", "featurepage"), ("ContentId", "notice-1")).BindingContext).Details!.Headline);
        Tap<EditorialPage>(("ContentTypeName", "featurepage"), ("ContentId", "editorial-1"));
        // An id that matches nothing leaves the start page on top.
        Assert.IsType<StartPage>(Tap<StartPage>(("ContentTypeName", "newspage"), ("ContentId", "news-missing")));
    }

    [Fact]
    public async Task The_preparedness_tab_lists_the_stored_pages_in_order_and_fetches_them_again_when_back_online()
    {
        await using var app = await TestApp.StartAsync(PermissionStatus.Denied, ("features", Features));
        app.CloseOnboarding();

        // ShowTab returns the tab's page; its view model's Items are the stored pages, sorted by
        // SortOrder.
        var list = (PrepareYourselfPageViewModel)app.ShowTab("PrepareYourself").BindingContext;
        Assert.Equal(new[] { "Värme", "Vatten" }, list.Items.Select(item => item.Headline));

        // The last item is "Vatten", the only page with a checklist.
        app.Run(() => list.ItemTappedCommand.ExecuteAsync(list.Items.Last()));
        app.Settle();
        var details = ((PrepareYourselfDetailsPageViewModel)app.TopPage.BindingContext).Details!;
        Assert.Equal("Dunkar", Assert.Single(Assert.Single(details.Checklist).Bullets).Text);

        // The details page is popped before the network goes away, so the refetch acts on the list
        // page's view model.
        app.Run(() => Shell.Current.Navigation.PopAsync());
        PhoneDevice.NetworkAccess = NetworkAccess.None;
        // The new data is written while offline, and only the switch back to Internet triggers the
        // fetch that replaces the list with "Radio".
        app.WriteData("features", new[] { new Feature { Id = "feature-radio", Headline = "Radio" } });
        PhoneDevice.NetworkAccess = NetworkAccess.Internet;
        app.Settle();
        Assert.Equal("Radio", Assert.Single(list.Items).Headline);
    }
}
