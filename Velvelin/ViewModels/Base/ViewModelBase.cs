using CommunityToolkit.Mvvm.ComponentModel;

namespace Velvelin.ViewModels.Base;

/// <summary>
/// Base of the app's view models: change notification for bindings.
/// </summary>
public abstract class ViewModelBase : ObservableObject
{
}
