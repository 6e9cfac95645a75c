/*
 * Builds an editorial item template in code and registers it in this resource dictionary when the
 * dictionary is constructed. Each item becomes a two-column grid, with an icon in the auto-sized
 * column and a stacked headline and preamble in the rest, all bound to the item's Details. Tapping
 * the grid runs the item's tap command, passing Details as its parameter.
 */
using CommunityToolkit.Maui.Behaviors;
using CommunityToolkit.Mvvm.Input;
using Velvelin.ViewModels;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Velvelin.Pages.Start;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class StartPageItemTemplates : ResourceDictionary
{
    public StartPageItemTemplates()
    {
        InitializeComponent();
        // Runs after InitializeComponent, so the template sits beside any resources the XAML
        // defines, and items find it by this string key.
        Add("EditorialItemTemplate", CreateEditorialItemTemplate());
    }

    private static DataTemplate CreateEditorialItemTemplate()
    {
        // The factory runs each time a view is created from the template, so each view gets its
        // own grid, gesture and tint behavior.
        return new DataTemplate(() =>
        {
            var tapGesture = new TapGestureRecognizer();
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, nameof(EditorialItemViewModel.ItemTappedCommand));
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, nameof(EditorialItemViewModel.Details));

            var root = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Star }
                }
            };
            root.GestureRecognizers.Add(tapGesture);
            root.SetBinding(SemanticProperties.HintProperty, "Details.HelpText");

            var headline = new Label();
            headline.SetBinding(Label.TextProperty, "Details.Headline");

            var preamble = new Label();
            preamble.SetBinding(Label.TextProperty, "Details.Preamble");

            var icon = new Image();
            // Paths resolve against the item's binding context, reaching through Details into its
            // nested Layout object.
            icon.SetBinding(Image.SourceProperty, "Details.Layout.Icon");

            var iconTint = new IconTintColorBehavior();
            iconTint.SetBinding(IconTintColorBehavior.TintColorProperty, "Details.Layout.IconTintColor");
            icon.Behaviors.Add(iconTint);

            var texts = new VerticalStackLayout();
            texts.Children.Add(headline);
            texts.Children.Add(preamble);

            root.Add(icon, 0, 0);
            root.Add(texts, 1, 0);

            return root;
        });
    }
}
