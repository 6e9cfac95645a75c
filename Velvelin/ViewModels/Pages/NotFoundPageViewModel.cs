namespace Velvelin.ViewModels.Pages;

/// <summary>
/// The not-found page shows only its fixed text.
/// </summary>
public class NotFoundPageViewModel : BasePageViewModel
{
}
