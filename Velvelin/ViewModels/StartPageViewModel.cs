using AutoMapper;
using BusinessLogic.Integration.VelvelinV3Client.Enums;
using BusinessLogic.Services.Interfaces;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Velvelin.Navigation;
using Velvelin.ViewModels.Pages;

namespace Velvelin.ViewModels;

/// <summary>
/// The start page: the editorial items for the selected counties, shown as a carousel; tapping the
/// card shown opens its editorial page.
/// </summary>
public partial class StartPageViewModel : BasePageViewModel
{
    private readonly IVelvelinService _velvelinService;
    private readonly INavigationService _navigationService;
    private readonly IMapper _mapper;

    [ObservableProperty]
    private EditorialListViewModel? _editorialList;

    public StartPageViewModel(IVelvelinService velvelinService, INavigationService navigationService, IMapper mapper)
    {
        _velvelinService = velvelinService;
        _navigationService = navigationService;
        _mapper = mapper;
    }

    public async Task LoadData()
    {
        var notices = await _velvelinService.GetNoticesAsync();
        var openEditorial = new AsyncRelayCommand<EditorialDetailsViewModel>(OpenEditorialAsync);

        EditorialList = new EditorialListViewModel(notices
            .Where(notice => notice.NoticeType == NoticeTypeV3.Editorial)
            .Select(notice => _mapper.Map<EditorialDetailsViewModel>(notice))
            .Select(details => new EditorialItemViewModel
            {
                Details = details,
                ItemTappedCommand = openEditorial,
                BackgroundColor = details.Layout?.BackgroundColor,
                HelpText = details.HelpText
            }));
    }

    /// <summary>
    /// The card's tap hands over the page's view model; the card it shows is the current item.
    /// </summary>
    [RelayCommand]
    private async Task ItemTappedAsync(StartPageViewModel? startPage)
    {
        if (startPage?.EditorialList?.CurrentItem is { } item)
        {
            await item.ItemTappedCommand!.ExecuteAsync(item.Details);
        }
    }

    private async Task OpenEditorialAsync(EditorialDetailsViewModel? details)
    {
        if (details != null)
        {
            await _navigationService.NavigateToAsync(Route.Editorial, new KeyValuePair<string, object>("details", details));
        }
    }
}
