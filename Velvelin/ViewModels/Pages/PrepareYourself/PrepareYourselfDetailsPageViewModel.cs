/*
 * Loads a preparedness page from local storage when navigation passes its id, and maps it to the
 * details view model. Tapping a link or a video is handled by the base details page.
 */
using AutoMapper;
using BusinessLogic.Services.Interfaces;
using Velvelin.Navigation;

namespace Velvelin.ViewModels.Pages.PrepareYourself;

/// <summary>
/// One stored preparedness page, opened by its id (the navigation key "id").
/// </summary>
public class PrepareYourselfDetailsPageViewModel : DetailsPageViewModel<PrepareYourselfDetailsViewModel>
{
    private readonly IPrepareYourselfService _prepareYourselfService;
    private readonly IMapper _mapper;

    public PrepareYourselfDetailsPageViewModel(IPrepareYourselfService prepareYourselfService, INavigationService navigationService, IMapper mapper)
        : base(navigationService)
    {
        _prepareYourselfService = prepareYourselfService;
        _mapper = mapper;
    }

    /// <summary>
    /// Overrides the base, so the "details" key is not read here.
    /// </summary>
    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        if (query.TryGetValue("id", out var id))
        {
            // The id must arrive as a string, since the cast throws otherwise. The stored page is
            // mapped as the service returns it.
            Details = _mapper.Map<PrepareYourselfDetailsViewModel>(_prepareYourselfService.GetPrepareYourself((string)id));
        }
    }
}
