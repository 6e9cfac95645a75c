/*
 * Code-behind for the not-found page, passing its injected view model to BasePage and loading its
 * XAML layout.
 */
using Velvelin.ViewModels.Pages;
using Velvelin.ViewModels.Base;
using System.Diagnostics.CodeAnalysis;

namespace Velvelin.Pages;

public partial class NotFoundPage : BasePage<NotFoundPageViewModel>
{
    public NotFoundPage(NotFoundPageViewModel viewModel) : base(viewModel)
    {
        InitializeComponent();
    }
}
