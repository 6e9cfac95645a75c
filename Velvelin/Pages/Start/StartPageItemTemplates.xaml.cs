/*
 * Builds a resource dictionary holding one data template under the key "VmaItemTemplate", whose
 * view is made in code rather than XAML. Each item view is a vertical stack of labels bound to
 * paths under Details, plus two tap recognizers bound to commands looked up on the item's binding
 * context.
 */
using CommunityToolkit.Maui.Markup;
using CommunityToolkit.Mvvm.Input;
using Velvelin.Module.Xaml;
using Velvelin.Extensions;
using Velvelin.Navigation;
using Velvelin.ViewModels;
using Microsoft.Maui.Controls;

namespace Velvelin.Pages.Start;

public partial class StartPageItemTemplates : ResourceDictionary
{
    public StartPageItemTemplates()
    {
        InitializeComponent();
        Add("VmaItemTemplate", CreateVmaItemTemplate());
    }

    /// <summary>
    /// The factory runs for every realized item, so each item gets its own labels and recognizers.
    /// </summary>
    private static DataTemplate CreateVmaItemTemplate() => new(() =>
    {
        var itemTap = new TapGestureRecognizer()
            .Bind(TapGestureRecognizer.CommandProperty, nameof(VmaItemViewModel.ItemTappedCommand))
            .Bind(TapGestureRecognizer.CommandParameterProperty, nameof(VmaItemViewModel.Details));

        // No CommandParameter is bound here, so the link command receives null as its parameter.
        var linkTap = new TapGestureRecognizer()
            .Bind(TapGestureRecognizer.CommandProperty, nameof(VmaItemViewModel.LinkTappedCommand));

        var webLabel = new Label()
            .Bind(Label.TextProperty, "Details.Web");
        webLabel.GestureRecognizers.Add(linkTap);

        var layout = new VerticalStackLayout
        {
            Children =
            {
                new Label().Bind(Label.TextProperty, "Details.HelpText"),
                new Label().Bind(Label.TextProperty, "Details.Headline"),
                new Label().Bind(Label.TextProperty, "Details.Published"),
                new Label().Bind(Label.TextProperty, "Details.Preamble"),
                new Label().Bind(Label.TextProperty, "Details.SenderName"),
                webLabel
            }
        };
        // A tap on the stack runs ItemTappedCommand with the item's Details as the parameter.
        layout.GestureRecognizers.Add(itemTap);

        return layout;
    });
}
