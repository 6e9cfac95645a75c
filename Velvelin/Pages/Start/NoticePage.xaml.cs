/*
 * Page that takes its view model in the constructor and passes it to the base page.
 */
using CommunityToolkit.Maui.Converters;
using Velvelin.Resources.Translations;
using Velvelin.ViewModels;
using Velvelin.ViewModels.Pages.Start;

namespace Velvelin.Pages.Start;

public partial class NoticePage : BasePage<NoticePageViewModel>
{
    public NoticePage(NoticePageViewModel viewModel) : base(viewModel)
    {
        // Builds the controls declared in the page's XAML.
        InitializeComponent();
    }
}
