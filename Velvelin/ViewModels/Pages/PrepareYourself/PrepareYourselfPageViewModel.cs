/*
 * Shows the locally stored preparedness pages as a list sorted by SortOrder. A tapped page opens
 * its details, with the page's id passed under the navigation key "id". The list is read from
 * storage again each time the page appears. When the connection returns with internet access, the
 * service first refreshes storage from the API.
 */
using AutoMapper;
using BusinessLogic.Services.Interfaces;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Velvelin.Navigation;

namespace Velvelin.ViewModels.Pages.PrepareYourself;

/// <summary>
/// The stored preparedness pages in their order; a tapped page opens its details.
/// </summary>
public partial class PrepareYourselfPageViewModel : BasePageViewModel
{
    private readonly IPrepareYourselfService _prepareYourselfService;
    private readonly INavigationService _navigationService;
    private readonly IMapper _mapper;

    [ObservableProperty]
    private ICollection<PrepareYourselfItemViewModel> _items = new List<PrepareYourselfItemViewModel>();

    public PrepareYourselfPageViewModel(IPrepareYourselfService prepareYourselfService, INavigationService navigationService, IMapper mapper)
    {
        _prepareYourselfService = prepareYourselfService;
        _navigationService = navigationService;
        _mapper = mapper;
    }

    public override void OnAppearing()
    {
        base.OnAppearing();
        // Reading storage on every appearance picks up pages stored while this page was hidden.
        LoadItems();
    }

    /// <summary>
    /// Back online the pages are fetched again, then shown.
    /// </summary>
    public override async void OnConnectivityChanged(NetworkAccess networkAccess)
    {
        base.OnConnectivityChanged(networkAccess);
        // Any state short of full internet access, such as ConstrainedInternet, Local or None,
        // skips the refresh.
        if (networkAccess != NetworkAccess.Internet)
        {
            return;
        }

        // Storage is refreshed before LoadItems, so the reloaded list shows the fetched pages.
        await _prepareYourselfService.PopulateDatabaseFromApiAsync();
        LoadItems();
    }

    [RelayCommand]
    private async Task ItemTappedAsync(PrepareYourselfItemViewModel item)
    {
        await _navigationService.NavigateToAsync(Route.PrepareYourselfDetails, new KeyValuePair<string, string>("id", item.Id));
    }

    private void LoadItems()
    {
        // Pages are ordered by SortOrder, lowest first, before they are mapped.
        var pages = _prepareYourselfService.GetAllPrepareYourself().OrderBy(page => page.SortOrder);
        Items = _mapper.Map<ICollection<PrepareYourselfItemViewModel>>(pages);
    }
}
