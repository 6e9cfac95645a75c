using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Velvelin.ViewModels.Base;

namespace Velvelin.ViewModels;

public partial class EditorialItemViewModel : ViewModelBase
{
    // Commands
    [ObservableProperty]
    private IAsyncRelayCommand<EditorialDetailsViewModel>? _itemTappedCommand;

    // Observables
    [ObservableProperty]
    private EditorialDetailsViewModel? _details;

    /// <summary>
    /// The card template binds Details.HelpText, not this property, for its screen-reader
    /// description.
    /// </summary>
    [ObservableProperty]
    private string? _backgroundColor;

    [ObservableProperty]
    private string? _helpText;

    /// <summary>
    /// The card's progress bar, from 0 to 1 while the carousel shows it.
    /// </summary>
    [ObservableProperty]
    private double _progressBarValue;
}
