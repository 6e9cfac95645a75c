using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Velvelin.Navigation;

namespace Velvelin.ViewModels.Pages;

/// <summary>
/// A page that shows one item's details, handed over by navigation under the key "details", and
/// opens the item's links: web links through the navigation service, internal links as the
/// preparedness page with that id, a video at its address.
/// </summary>
public abstract partial class DetailsPageViewModel<TDetails> : BasePageViewModel, IQueryAttributable where TDetails : class
{
    protected readonly INavigationService NavigationService;

    [ObservableProperty]
    private TDetails? _details;

    protected DetailsPageViewModel(INavigationService navigationService)
    {
        NavigationService = navigationService;
    }

    public virtual void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        if (query.TryGetValue("details", out var details))
        {
            Details = details as TDetails;
        }
    }

    [RelayCommand]
    private async Task LinkTappedAsync(ExternalLink link)
    {
        await NavigationService.OpenUrlAsync(link);
    }

    [RelayCommand]
    private async Task InternalLinkTappedAsync(KeyValuePair<string, InternalLinkType> link)
    {
        if (link.Value == InternalLinkType.PrepareYourself)
        {
            await NavigationService.NavigateToAsync(Route.PrepareYourselfDetails, new KeyValuePair<string, string>("id", link.Key));
        }
    }

    [RelayCommand]
    private async Task VideoTappedAsync(VideoViewModel video)
    {
        await NavigationService.OpenUrlAsync(video.Url);
    }
}
