using Velvelin.ViewModels.Pages.Start;

namespace Velvelin.Pages.Start;

/// <summary>
/// Page for Top story start menu.
/// </summary>
public partial class TopStoryPage
{
}
