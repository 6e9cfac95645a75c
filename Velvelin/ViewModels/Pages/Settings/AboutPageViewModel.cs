/*
 * Page model for the about page: its one command passes the tapped external link to the navigation
 * service, which opens it.
 */
using CommunityToolkit.Mvvm.Input;
using Velvelin.Navigation;

namespace Velvelin.ViewModels.Pages.Settings;

public partial class AboutPageViewModel : BasePageViewModel
{
    private readonly INavigationService _navigationService;

    public AboutPageViewModel(INavigationService navigationService)
    {
        _navigationService = navigationService;
    }

    [RelayCommand]
    private async Task LinkTappedAsync(ExternalLink link)
    {
        await _navigationService.OpenUrlAsync(link);
    }
}
