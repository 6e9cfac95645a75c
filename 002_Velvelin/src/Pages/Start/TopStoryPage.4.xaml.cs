using Velvelin.ViewModels;
using Velvelin.ViewModels.Pages.Start;

namespace Velvelin.Pages.Start;

public partial class TopStoryPage : BasePage<TopStoryPageViewModel>
{
}
