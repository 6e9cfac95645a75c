/*
 * Builds the template for title items as a left-aligned label that shows the bound Title in upper
 * case, styled from shared resources and marked as a level-two heading.
 */
using CommunityToolkit.Mvvm.Input;
using Velvelin.Models;
using Velvelin.ViewModels;
using Microsoft.Maui.Controls;

namespace Velvelin.Pages.Start;

public sealed partial class StartPageItemTemplates
{
    public StartPageItemTemplates()
    {
        InitializeComponent();
    }

    internal DataTemplate CreateTitleItemTemplate()
    {
        // The factory runs once for each item, so every item gets its own Label, and the resources
        // are looked up at that point.
        return new DataTemplate(() =>
        {
            var label = new Label
            {
                Padding = new Thickness(0, 16, 0, 4),
                HorizontalOptions = LayoutOptions.Start,
            };
            label.SetValue(VisualElement.StyleProperty, FindResource("SmallHeadline"));
            label.SetValue(Label.TextColorProperty, FindResource("White"));
            // If the converter resource is missing, the cast gives null and the title is bound
            // without conversion.
            label.SetBinding(Label.TextProperty, new Binding(
                nameof(TitleItemViewModel.Title),
                converter: (IValueConverter)FindResource("UpperCaseConverter")));
            SemanticProperties.SetHeadingLevel(label, SemanticHeadingLevel.Level2);
            return label;
        });
    }

    private object FindResource(string key)
    {
        // Local entries take precedence over application-wide ones with the same key; a key found
        // in neither returns null.
        if (TryGetValue(key, out var value))
        {
            return value;
        }

        if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
        {
            return value;
        }

        return null;
    }
}
