/*
 * Gives the partial TopStoryPage class a constructor that takes no arguments.
 */
using BusinessLogic.Services;
using CommunityToolkit.Maui.Core;
using Velvelin.ViewModels;
using Velvelin.ViewModels.Pages.Start;

namespace Velvelin.Pages.Start;

public partial class TopStoryPage : BasePage<TopStoryPageViewModel>
{
    /// <summary>
    /// Only implicitly calls BasePage's parameterless constructor and adds no setup of its own.
    /// </summary>
    public TopStoryPage()
    {
    }
}
