/*
 * Converts an HTML string into a vertical stack of native MAUI views. Each change to HtmlString
 * makes OnHtmlStringChanged rebuild the whole Content through ParseHtmlString. Only top-level p,
 * blockquote, h1–h6, ul and ol nodes become views, and any other top-level node is dropped. A
 * paragraph that starts with an anchor becomes an ExternalLinkView, and taps on it are forwarded
 * to LinkTappedCommand.
 */
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Velvelin.Navigation;
using Velvelin.Resources.Translations;
using Velvelin.ViewModels;
using CommunityToolkit.Mvvm.Input;
using HtmlAgilityPack;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Shapes;
using ListItemViewModel = Velvelin.ViewModels.ListItemViewModel;

namespace Velvelin.Controls;

public partial class HtmlContentView : Microsoft.Maui.Controls.ContentView
{
	public static readonly BindableProperty HtmlStringProperty = BindableProperty.Create(
		propertyName: nameof(HtmlString),
		returnType: typeof(string),
		declaringType: typeof(HtmlContentView),
		defaultValue: null,
		defaultBindingMode: BindingMode.TwoWay,
		propertyChanged: OnHtmlStringChanged);

	public static readonly BindableProperty LinkTappedCommandProperty = BindableProperty.Create(
		propertyName: nameof(LinkTappedCommand),
		returnType: typeof(IRelayCommand<ExternalLink>),
		declaringType: typeof(HtmlContentView),
		defaultValue: null,
		defaultBindingMode: BindingMode.TwoWay);


	public string HtmlString
	{
		get => (string)GetValue(HtmlStringProperty);
		set => SetValue(HtmlStringProperty, value);
	}

	public IRelayCommand<ExternalLink> LinkTappedCommand
	{
		get => (IRelayCommand<ExternalLink>)GetValue(LinkTappedCommandProperty);
		set => SetValue(LinkTappedCommandProperty, value);
	}


	public HtmlContentView()
	{
		InitializeComponent();
	}

	private static void OnHtmlStringChanged(BindableObject bindable, object oldvalue, object newvalue)
	{
		if (bindable is not HtmlContentView view)
		{
			return;
		}

		// The previous content is replaced, not merged. The lambda reads LinkTappedCommand when
		// the tap happens, so a command bound later still receives taps, and a null command makes
		// the tap do nothing.
		view.Content = ParseHtmlString(view.HtmlString,
			link =>
			{
				view.LinkTappedCommand?.Execute(link);
			});
	}

	private static StackLayout ParseHtmlString(string htmlString, Action<ExternalLink> onLinkTapped)
	{
		var stacklayout = new StackLayout();
		var document = new HtmlDocument();
		document.LoadHtml(htmlString);
		foreach (var node in document.DocumentNode.ChildNodes)
		{
			switch (node.Name)
			{
				case nameof(HtmlTag.p):

					// This only applies when the anchor is the very first child, so "<p>See <a
					// href=...>" falls through to the HTML label branch.
					if (node.FirstChild?.Name == nameof(HtmlTag.a))
					{
						// Title is the decoded text of the whole paragraph. WebUrl is the first
						// double-quoted href in the inner HTML, or an empty string when the
						// pattern finds none.
						stacklayout.Children.Add(new ExternalLinkView
						{
							Title = WebUtility.HtmlDecode(node.InnerText),
							WebUrl = Regex.Match(node.InnerHtml, @"href\s*=\s*""(?<url>.*?)""").Groups["url"].Value,
							LinkTappedCommand = new RelayCommand<ExternalLink>(onLinkTapped)
						});
					}
					else
					{
						// The replace injects the style into every "<p" occurrence in the outer
						// HTML, so nested markup beginning with "<p" is restyled too.
						stacklayout.Children.Add(new Label { Text = node.OuterHtml.Replace("<p", "<p style=\"font-size:16px; font-family: sans-serif;\" "), TextType = TextType.Html });
					}
					break;

				case nameof(HtmlTag.blockquote):
						stacklayout.Children.Add(new Label
						{
							Text = node.InnerHtml,
							TextType = TextType.Html,
							FontAttributes = FontAttributes.Italic
						});
					break;

				case nameof(HtmlTag.h1):
				case nameof(HtmlTag.h2):
				case nameof(HtmlTag.h3):
				case nameof(HtmlTag.h4):
				case nameof(HtmlTag.h5):
				case nameof(HtmlTag.h6):
					// InnerText drops all inline markup, so headings render as plain decoded text.
					var headline = new Label { Text = WebUtility.HtmlDecode(node.InnerText), Margin = new Thickness(0, 0, 0, 5)};
					// The SubHeadline style is used only if it exists and is a Style. h1 and h2
					// keep its font size, while h3 to h6 override it with 18, 16 or 14.
					if (Application.Current?.Resources.TryGetValue("SubHeadline", out var style) == true)
					{
						if (style is Style textStyle)
						{
							headline.Style = textStyle;
						}
					}

					switch (node.Name)
					{
						case nameof(HtmlTag.h3):
							headline.FontSize = 18;
							break;
						case nameof(HtmlTag.h4):
							headline.FontSize = 16;
							break;
						case nameof(HtmlTag.h5):
						case nameof(HtmlTag.h6):
							headline.FontSize = 14;
							break;
					}

					// Every heading gets the same translated description, not its own text.
					headline.SetValue(SemanticProperties.DescriptionProperty, AppResources.title);
					stacklayout.Children.Add(headline);

					break;

				case nameof(HtmlTag.ul):
				case nameof(HtmlTag.ol):
					var listDocument = new HtmlDocument();
					// The list's inner HTML is reparsed so that "//li" gathers every li below it,
					// which flattens nested lists into one sequence.
					listDocument.LoadHtml(node.InnerHtml);

					var bullets = (listDocument.DocumentNode
						.SelectNodes("//li") ?? Enumerable.Empty<HtmlNode>())
						.Select(li => WebUtility.HtmlDecode(li.InnerText))
						.Where(text=> !string.IsNullOrEmpty(text))
						.Select(text => new ListItemViewModel { Text = text }).ToList();

					// Whitespace-only items pass the filter, but a list with no non-empty items
					// adds no view.
					if (bullets.Count == 0)
					{
						break;
					}
					// With a single item, that one item gets both IsFirst and IsLast.
					bullets.First().IsFirst = true;
					bullets.Last().IsLast = true;
					stacklayout.Children.Add(new ChecklistView
					{
						Checklist = new ChecklistViewModel { Bullets = bullets },
						Margin = new Thickness(0, 0, 0, 20)
					});

					break;

			}
		}

		return stacklayout;
	}
}
