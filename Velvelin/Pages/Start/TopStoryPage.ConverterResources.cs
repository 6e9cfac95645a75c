/*
 * Builds the top story page around its view model and registers two value converters as page
 * resources before the page's markup loads.
 */
using AutoMapper;
using BusinessLogic.Repositories;
using Velvelin.HtmlRenderer;
using Velvelin.ViewModels;
using Velvelin.ViewModels.Pages.Start;

namespace Velvelin.Pages.Start;

public partial class TopStoryPage : BasePage<TopStoryPageViewModel>
{
    public TopStoryPage(TopStoryPageViewModel viewModel) : base(viewModel)
    {
        // These resources must be added before InitializeComponent, so that markup looking them up
        // by key finds them when the page is built.
        Resources.Add("DateTimeConverter", new DateTimeValueConverter());
        Resources.Add("WordCountConverter", new WordCountConverter());
        InitializeComponent();
    }
}
