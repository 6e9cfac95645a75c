using CommunityToolkit.Maui.Behaviors;
using CommunityToolkit.Maui.Core;

namespace Velvelin.Pages;

public abstract partial class BasePage : ContentPage
{
	public BasePage()
	{
        InitializeComponent();

        this.SetAppThemeColor(BackgroundColorProperty, Velvelin.Resources.Colors.LightGray, Colors.Black);
        this.SetAppThemeColor(Shell.BackgroundColorProperty, Velvelin.Resources.Colors.LightGray, Colors.Black);
#if ANDROID
        this.SetAppThemeColor(CommunityToolkit.Maui.PlatformConfiguration.AndroidSpecific.NavigationBar.ColorProperty, Velvelin.Resources.Colors.PrimaryDark, Colors.Black);
        SetValue(CommunityToolkit.Maui.PlatformConfiguration.AndroidSpecific.NavigationBar.StyleProperty, NavigationBarStyle.LightContent);
#endif
    }

    public void UpdateStatusBarBehaviour()
    {
        var oldBehaviour = Behaviors.FirstOrDefault(behavior => behavior is StatusBarBehavior);

        if (oldBehaviour != null)
        {
            Behaviors.Remove(oldBehaviour);
        }

        var newBehaviour = new StatusBarBehavior
        {
            StatusBarColor = BackgroundColor,
            StatusBarStyle = StatusBarStyle
        };
        Behaviors.Add(newBehaviour);
    }

    protected virtual StatusBarStyle StatusBarStyle
        => Application.Current?.RequestedTheme == AppTheme.Dark ? StatusBarStyle.LightContent : StatusBarStyle.DarkContent;

    protected override void OnAppearing()
    {
        base.OnAppearing();
        UpdateStatusBarBehaviour();

        if (BindingContext is ViewModels.Pages.BasePageViewModel viewModel)
        {
            viewModel.OnAppearing();
        }
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        if (BindingContext is ViewModels.Pages.BasePageViewModel viewModel)
        {
            viewModel.OnDisappearing();
        }
    }
    
    public virtual void OnResume()
    {
        UpdateStatusBarBehaviour();

        if (BindingContext is ViewModels.Pages.BasePageViewModel viewModel)
        {
            viewModel.OnResume();
        }
    }

    public virtual void OnConnectivityChanged(NetworkAccess networkAccess)
    {
        if (BindingContext is ViewModels.Pages.BasePageViewModel viewModel)
        {
            viewModel.OnConnectivityChanged(networkAccess);
        }
    }

    public virtual void OnRequestedThemeChanged(AppTheme requestedTheme)
    {
        UpdateStatusBarBehaviour();
    }

    public virtual bool PageIsScrollable
    {
        get
        {
            if (Content is ScrollView scrollView)
            {
                return scrollView.ContentSize.Height > Height;
            }

            return false;
        }
    }
}
