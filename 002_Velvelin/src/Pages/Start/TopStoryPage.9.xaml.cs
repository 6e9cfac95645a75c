using CommunityToolkit.Mvvm.ComponentModel;
using Velvelin.ViewModels;
using Velvelin.ViewModels.Pages.Start;
using Microsoft.Maui.Controls.Xaml;

namespace Velvelin.Pages.Start;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class TopStoryPage : BasePage<TopStoryPageViewModel>
{
}
