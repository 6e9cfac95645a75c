/*
 * Registers a news-item data template, built in code, in a resource dictionary that first loads
 * its compiled XAML. Each item gets a vertical stack of date, county and headline labels, all
 * bound through the item's Details object. A tap runs the item's command with Details as its
 * argument.
 */
using Velvelin.ViewModels;

namespace Velvelin;
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class StartPageItemTemplates : ResourceDictionary
{
	public StartPageItemTemplates()
	{
		this.InitializeComponent();
		this.Add("NewsItemTemplate", CreateNewsItemTemplate());
	}

	// Template for a NewsItemViewModel: help text, tap to open details, date, county and headline.
	private static DataTemplate CreateNewsItemTemplate()
	{
		// The factory runs each time the template is realized, so every item gets its own layout
		// and gesture recognizer.
		return new DataTemplate(() =>
		{
			var layout = new VerticalStackLayout();
			// Dotted paths resolve at run time against the item's binding context, so they follow
			// whatever object Details currently holds.
			layout.SetBinding(AutomationProperties.HelpTextProperty, nameof(NewsItemViewModel.Details) + "." + nameof(NewsDetailsViewModel.HelpText));

			var tap = new TapGestureRecognizer();
			tap.SetBinding(TapGestureRecognizer.CommandProperty, nameof(NewsItemViewModel.ItemTappedCommand));
			// The command receives the Details object, not the item itself.
			tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, nameof(NewsItemViewModel.Details));
			layout.GestureRecognizers.Add(tap);

			var published = new Label();
			published.SetBinding(Label.TextProperty, nameof(NewsItemViewModel.Details) + "." + nameof(NewsDetailsViewModel.Published));
			layout.Children.Add(published);

			var county = new Label();
			county.SetBinding(Label.TextProperty, nameof(NewsItemViewModel.Details) + "." + nameof(StartPageDetailsViewModel.County));
			layout.Children.Add(county);

			var headline = new Label();
			headline.SetBinding(Label.TextProperty, nameof(NewsItemViewModel.Details) + "." + nameof(StartPageDetailsViewModel.Headline));
			layout.Children.Add(headline);

			return layout;
		});
	}
}
