using CommunityToolkit.Maui.Behaviors;
using Velvelin.Controls;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;

namespace __XamlGeneratedCode__
{
    public partial class __TypeAD00CA276AE93BE6 : ResourceDictionary
    {
        private sealed partial class bj
        {
            internal object LoadDataTemplate()
            {
                var border = new FocusableBorder
                {
                    Margin = new Thickness(0, 5, 0, 0),
                    Padding = new Thickness(12, 8, 8, 16),
                };
                AutomationProperties.SetIsInAccessibleTree(border, true);
                border.SetBinding(SemanticProperties.DescriptionProperty, new Binding("Details.HelpText"));

                var backgroundBinding = new Binding("Details.Layout.BackgroundColor")
                {
                    TargetNullValue = FindResource("Secondary"),
                };
                border.SetBinding(VisualElement.BackgroundColorProperty, backgroundBinding);
                border.SetValue(FocusableBorder.FocusTintColorProperty, FindResource("Blue"));
                border.StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(10) };

                var tapGesture = new TapGestureRecognizer();
                tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ItemTappedCommand"));
                tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("Details"));
                border.GestureRecognizers.Add(tapGesture);

                var grid = new Grid
                {
                    ColumnSpacing = 13,
                    RowSpacing = 6,
                };
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(40) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(25) });
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

                var icon = new Image
                {
                    HeightRequest = 40,
                    WidthRequest = 40,
                };
                Grid.SetColumn(icon, 0);
                Grid.SetRow(icon, 0);
                Grid.SetRowSpan(icon, 2);
                icon.SetBinding(Image.SourceProperty, new Binding("Details.Layout.Icon"));
                var iconTint = new IconTintColorBehavior();
                iconTint.SetBinding(IconTintColorBehavior.TintColorProperty, new Binding("Details.Layout.IconTintColor"));
                icon.Behaviors.Add(iconTint);
                grid.Children.Add(icon);

                var divider = new BoxView();
                Grid.SetColumn(divider, 1);
                Grid.SetRow(divider, 0);
                Grid.SetRowSpan(divider, 2);
                divider.SetValue(VisualElement.BackgroundColorProperty, FindResource("Primary"));
                divider.VerticalOptions = LayoutOptions.Fill;
                grid.Children.Add(divider);

                var headerGrid = new Grid
                {
                    ColumnSpacing = 8,
                };
                Grid.SetColumn(headerGrid, 2);
                Grid.SetColumnSpan(headerGrid, 2);
                Grid.SetRow(headerGrid, 0);
                headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1) });
                headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

                var dateLabel = new Label
                {
                    Padding = new Thickness(0, 2),
                };
                Grid.SetColumn(dateLabel, 0);
                dateLabel.Style = (Style)FindResource("FormattedDate");
                dateLabel.SetValue(Label.TextColorProperty, FindResource("Black"));
                dateLabel.SetBinding(Label.TextProperty, new Binding("Details.ChangedDate", converter: (IValueConverter)FindResource("FirstLetterUpperCaseDateConverter")));
                headerGrid.Children.Add(dateLabel);

                var headerDivider = new BoxView();
                Grid.SetColumn(headerDivider, 1);
                headerDivider.SetValue(VisualElement.BackgroundColorProperty, FindResource("Primary"));
                headerDivider.VerticalOptions = LayoutOptions.Fill;
                headerGrid.Children.Add(headerDivider);

                var countyLabel = new Label
                {
                    Padding = new Thickness(0, 2),
                };
                Grid.SetColumn(countyLabel, 2);
                countyLabel.Style = (Style)FindResource("FormattedCounty");
                countyLabel.SetValue(Label.TextColorProperty, FindResource("Black"));
                countyLabel.SetBinding(Label.TextProperty, new Binding("Details.County", converter: (IValueConverter)FindResource("UpperCaseConverter")));
                countyLabel.LineBreakMode = LineBreakMode.WordWrap;
                countyLabel.MaxLines = 2;
                headerGrid.Children.Add(countyLabel);

                grid.Children.Add(headerGrid);

                var headlineLabel = new Label();
                Grid.SetColumn(headlineLabel, 2);
                Grid.SetRow(headlineLabel, 1);
                headlineLabel.Style = (Style)FindResource("BoldText");
                headlineLabel.SetBinding(Label.TextProperty, new Binding("Details.Headline"));
                headlineLabel.SetValue(Label.TextColorProperty, FindResource("Black"));
                headlineLabel.VerticalOptions = LayoutOptions.Center;
                SemanticProperties.SetHeadingLevel(headlineLabel, SemanticHeadingLevel.Level2);
                grid.Children.Add(headlineLabel);

                var arrowLabel = new Label
                {
                    FontSize = 48,
                    Text = "›",
                };
                Grid.SetColumn(arrowLabel, 3);
                Grid.SetRow(arrowLabel, 1);
                arrowLabel.SetValue(Label.TextColorProperty, FindResource("Black"));
                arrowLabel.VerticalOptions = LayoutOptions.Fill;
                arrowLabel.VerticalTextAlignment = TextAlignment.Center;
                arrowLabel.Margin = new Thickness(0, -24, 0, -12);
                AutomationProperties.SetIsInAccessibleTree(arrowLabel, false);
                grid.Children.Add(arrowLabel);

                border.Content = grid;
                return border;
            }

            private object FindResource(string key)
            {
                foreach (var parent in parentValues)
                {
                    if (parent is ResourceDictionary dictionary && dictionary.TryGetValue(key, out var value))
                        return value;
                    if (parent is VisualElement element && element.Resources.TryGetValue(key, out value))
                        return value;
                }

                if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var appValue))
                    return appValue;

                return null;
            }
        }
    }
}
