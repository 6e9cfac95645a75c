/*
 * Page model for news details, built on the generic details base. Its one extra command reuses the
 * base's NavigationService to share an address.
 */
using CommunityToolkit.Mvvm.Input;
using Velvelin.Navigation;

namespace Velvelin.ViewModels.Pages.Start;

public partial class NewsPageViewModel : DetailsPageViewModel<NewsDetailsViewModel>
{
    public NewsPageViewModel(INavigationService navigationService) : base(navigationService)
    {
    }

    /// <summary>
    /// Shares the news item's web address.
    /// </summary>
    [RelayCommand]
    private async Task ShareButtonTappedAsync(string url)
    {
        await NavigationService.ShareUrlAsync(url);
    }
}
