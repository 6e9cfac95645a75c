/*
 * Builds a MAUI item template that shows each bound item in an ExpandableChecklistView inside a
 * padded stack layout.
 */
using AutoMapper;
using Velvelin.Controls;
using Velvelin.ViewModels.Pages.Start;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace Velvelin.Pages.Start;

public partial class TopStoryPage : BasePage<TopStoryPageViewModel>
{
	private static DataTemplate CreateExpandableChecklistTemplate()
	{
		// The factory runs once per realized item, so every item gets its own view.
		return new DataTemplate(() =>
		{
			var checklistView = new ExpandableChecklistView();
			// The "." path binds the whole item, not a property of it.
			checklistView.SetBinding(ExpandableChecklistView.ChecklistProperty, new Binding("."));

			var layout = new StackLayout
			{
				Padding = new Thickness(20, 10)
			};
			layout.Children.Add(checklistView);
			return layout;
		});
	}
}
