/*
 * Page model for Vma details; all its behaviour comes from DetailsPageViewModel.
 */
using Velvelin.Navigation;

namespace Velvelin.ViewModels.Pages.Start;

public class VmaPageViewModel : DetailsPageViewModel<VmaDetailsViewModel>
{
    public VmaPageViewModel(INavigationService navigationService) : base(navigationService)
    {
    }
}
