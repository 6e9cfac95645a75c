namespace Velvelin.Pages.Onboarding;
using Velvelin.Controls;
using Velvelin.Resources.Translations;
using Velvelin.ViewModels.Pages.Onboarding;
#if ANDROID
using Microsoft.Maui.Controls.Compatibility.Platform.Android;
#endif
using static Velvelin.Resources.Colors;

public partial class OnboardingPage : BasePage<OnboardingPageViewModel>
{
    public OnboardingPage(OnboardingPageViewModel viewModel)
    : base(viewModel)
    {
        this.InitializeComponent();
        this.BackgroundColor = Primary;
        Shell.SetBackgroundColor(this, Primary);
        // The Android navigation bar takes the page colour; LightContent keeps its icons readable
        // on that dark background.
        CommunityToolkit.Maui.PlatformConfiguration.AndroidSpecific.NavigationBar.SetColor(this, Primary);
        CommunityToolkit.Maui.PlatformConfiguration.AndroidSpecific.NavigationBar.SetStyle(this, CommunityToolkit.Maui.Core.NavigationBarStyle.LightContent);
    }

    protected override CommunityToolkit.Maui.Core.StatusBarStyle StatusBarStyle => CommunityToolkit.Maui.Core.StatusBarStyle.LightContent;

    protected override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        // Focus starts on the skip/continue button.
        this.Button.Focus();
    }

    protected override void OnNavigatedFrom(NavigatedFromEventArgs args)
    {
        base.OnNavigatedFrom(args);
        // Leaving this page resets the Android navigation bar from the brand colour set in the
        // constructor to the colour used behind the tab bar, or it would stay Primary on later
        // pages.
#if ANDROID
        Microsoft.Maui.ApplicationModel.Platform.CurrentActivity?.Window?.SetNavigationBarColor(GetTabBarColor().ToAndroid());
#endif
    }

    private static Microsoft.Maui.Graphics.Color GetTabBarColor()
    {
        // Black in dark theme, PrimaryDark otherwise.
        return Application.Current?.RequestedTheme == AppTheme.Dark ? Colors.Black : PrimaryDark;
    }
}
