/*
 * Settings page that takes its view model through the base page and closes any keyboard still open
 * for the FirebaseToken field when the page disappears.
 */
using Velvelin.ViewModels.Pages.Settings;
using Microsoft.Maui;
using System.Threading;

namespace Velvelin.Pages.Settings;

public partial class TestSettingsPage : BasePage<TestSettingsPageViewModel>
{
    public TestSettingsPage(TestSettingsPageViewModel viewModel) : base(viewModel)
    {
        InitializeComponent();
    }
    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        if (FirebaseToken.IsSoftInputShowing())
        {
            // The returned task is discarded, so OnDisappearing returns without waiting for the
            // keyboard to close.
            _ = FirebaseToken.HideSoftInputAsync(CancellationToken.None);
        }
    }
}
