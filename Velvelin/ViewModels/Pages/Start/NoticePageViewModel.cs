/*
 * Page model for notice details; all its behaviour comes from DetailsPageViewModel.
 */
using Velvelin.Navigation;

namespace Velvelin.ViewModels.Pages.Start;

public class NoticePageViewModel : DetailsPageViewModel<NoticeDetailsViewModel>
{
    public NoticePageViewModel(INavigationService navigationService) : base(navigationService)
    {
    }
}
