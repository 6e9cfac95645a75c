/*
 * Builds, in code, the data template that shows an editorial item as a two-column row: a tinted
 * icon beside a headline and a preamble, with an accessibility hint and a tap that runs the item's
 * command. Each binding path is relative to the item's binding context, so items are expected to
 * expose Details and ItemTappedCommand.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using CommunityToolkit.Maui.Behaviors;
using CommunityToolkit.Mvvm.Input;
using Velvelin.ViewModels;
using Microsoft.Maui;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace __XamlGeneratedCode__
{
	public partial class __TypeAD00CA276AE93BE6: global::Microsoft.Maui.Controls.ResourceDictionary
	{
		private static DataTemplate CreateEditorialItemTemplate()
		{
			// The factory runs each time the template creates content, so each item gets its own
			// controls and its own tint behavior.
			return new DataTemplate(() =>
			{
				var icon = new Image();
				icon.SetBinding(Image.SourceProperty, "Details.Layout.Icon");

				var tint = new IconTintColorBehavior();
				tint.SetBinding(IconTintColorBehavior.TintColorProperty, "Details.Layout.IconTintColor");
				icon.Behaviors.Add(tint);

				var headline = new Label();
				headline.SetBinding(Label.TextProperty, "Details.Headline");

				var preamble = new Label();
				preamble.SetBinding(Label.TextProperty, "Details.Preamble");

				var texts = new VerticalStackLayout();
				texts.Children.Add(headline);
				texts.Children.Add(preamble);

				var grid = new Grid();
				// The Auto column takes the icon's width; the Star column gives the rest of the
				// row to the texts.
				grid.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Auto));
				grid.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Star));
				grid.Add(icon, 0, 0);
				grid.Add(texts, 1, 0);

				grid.SetBinding(SemanticProperties.HintProperty, "Details.HelpText");

				var tap = new TapGestureRecognizer();
				tap.SetBinding(TapGestureRecognizer.CommandProperty, nameof(EditorialItemViewModel.ItemTappedCommand));
				// The command receives the Details object, not the view model itself.
				tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, nameof(EditorialItemViewModel.Details));
				grid.GestureRecognizers.Add(tap);

				return grid;
			});
		}
	}
}
