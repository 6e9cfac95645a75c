/*
 * Page model for top story details; all its behaviour comes from DetailsPageViewModel.
 */
using Velvelin.Navigation;

namespace Velvelin.ViewModels.Pages.Start;

public class TopStoryPageViewModel : DetailsPageViewModel<TopStoryDetailsViewModel>
{
    public TopStoryPageViewModel(INavigationService navigationService) : base(navigationService)
    {
    }
}
