/*
 * Page model for editorial details; everything it does comes from DetailsPageViewModel.
 */
using Velvelin.Navigation;

namespace Velvelin.ViewModels.Pages.Start;

public class EditorialPageViewModel : DetailsPageViewModel<EditorialDetailsViewModel>
{
    public EditorialPageViewModel(INavigationService navigationService) : base(navigationService)
    {
    }
}
