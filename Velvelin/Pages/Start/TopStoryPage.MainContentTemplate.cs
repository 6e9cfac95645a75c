/*
 * Builds the page's main-content item template: a checklist shown only when the item has one,
 * followed by HTML content whose link taps reach the page view model.
 */
namespace Velvelin.Pages.Start;

using Velvelin.Controls;
using Velvelin.ViewModels.Pages.Start;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class TopStoryPage : BasePage<TopStoryPageViewModel>
{
    private static DataTemplate CreateMainContentTemplate()
    {
        // This factory runs for each instantiation, so every item gets its own view instances.
        return new DataTemplate(() =>
        {
            var checklistView = new ChecklistView
            {
                Margin = new Thickness(0, 20, 0, 0)
            };
            // If there is no current application or the resource is not an IValueConverter, the
            // binding gets no converter.
            checklistView.SetBinding(VisualElement.IsVisibleProperty, new Binding("Checklist", converter: Application.Current?.Resources["IsNotNullConverter"] as IValueConverter));
            checklistView.SetBinding(ChecklistView.ChecklistProperty, new Binding("Checklist"));

            var htmlContentView = new HtmlContentView
            {
                Margin = new Thickness(0, 10, 0, 0)
            };
            // The template's binding context is the item, so the command is looked up on the
            // nearest ancestor context of type TopStoryPageViewModel.
            htmlContentView.SetBinding(HtmlContentView.LinkTappedCommandProperty, new Binding("LinkTappedCommand", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(TopStoryPageViewModel))));
            htmlContentView.SetBinding(HtmlContentView.HtmlStringProperty, new Binding("HtmlBody"));

            return new StackLayout
            {
                Children = { checklistView, htmlContentView }
            };
        });
    }
}
