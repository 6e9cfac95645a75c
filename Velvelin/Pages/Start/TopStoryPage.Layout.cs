/*
 * Builds the story page's view tree in code, binding each element to the view model's Details and
 * resolving styles, colors and converters from page resources first, then application resources.
 */
using BusinessLogic.Helpers;
using Velvelin.Controls;
using Velvelin.Navigation;
using Velvelin.Resources.Translations;
using Velvelin.ViewModels.Pages.Start;
using Microsoft.Maui.Controls.Shapes;

namespace Velvelin.Pages.Start;

public partial class TopStoryPage : BasePage<TopStoryPageViewModel>
{
    /// <summary>
    /// Both checklist templates are added before the selector so FindResource can read them back
    /// from page resources.
    /// </summary>
    private void InitializeComponent()
    {
        Resources.Add("ChecklistViewTemplate", new DataTemplate(() =>
        {
            var checklistView = new ChecklistView();
            checklistView.SetBinding(ChecklistView.ChecklistProperty, new Binding("."));
            return new StackLayout { Padding = new Thickness(20, 10), Children = { checklistView } };
        }));
        Resources.Add("ExpandableChecklistViewTemplate", CreateExpandableChecklistTemplate());
        Resources.Add("ChecklistTemplateSelector", new ChecklistTemplateSelector
        {
            RegularTemplate = FindResource("ChecklistViewTemplate") as DataTemplate,
            ExpandableTemplate = FindResource("ExpandableChecklistViewTemplate") as DataTemplate
        });

        var imageView = new CaptionImageView();
        imageView.SetBinding(VisualElement.IsVisibleProperty, new Binding("Details.ImageLink", converter: FindResource("IsStringNotNullOrEmptyConverter") as IValueConverter));
        imageView.SetBinding(CaptionImageView.ImageUrlProperty, "Details.ImageLink");
        imageView.SetBinding(CaptionImageView.CaptionProperty, "Details.ImageCaption");
        imageView.SetValue(CaptionImageView.CaptionPaddingProperty, new Thickness(12, 7, 0, 0));

        var detailsLayout = new StackLayout { Padding = new Thickness(24, 12, 24, 34) };

        var headlineLabel = new Label { Style = FindResource("Headline") as Style };
        headlineLabel.SetBinding(Label.TextProperty, "Details.Headline");
        SemanticProperties.SetHeadingLevel(headlineLabel, SemanticHeadingLevel.Level1);
        detailsLayout.Children.Add(headlineLabel);

        var countyLabel = new Label
        {
            Padding = new Thickness(0, 10, 0, 0),
            Style = FindResource("SmallBoldText") as Style
        };
        countyLabel.SetBinding(Label.TextProperty, new Binding("Details.County", converter: FindResource("UpperCaseConverter") as IValueConverter));
        detailsLayout.Children.Add(countyLabel);

        var dateLabel = new Label
        {
            Padding = new Thickness(0, 5, 0, 0),
            Style = FindResource("FormattedDate") as Style
        };
        dateLabel.SetAppThemeColor(Label.TextColorProperty, FindResource("DarkGray") as Color, FindResource("White") as Color);
        dateLabel.SetBinding(Label.TextProperty, new Binding("Details.ChangedDate", converter: FindResource("FirstLetterUpperCaseDateConverter") as IValueConverter));
        detailsLayout.Children.Add(dateLabel);

        var preambleLabel = new Label
        {
            Padding = new Thickness(0, 10, 0, 0),
            Style = FindResource("Preamble") as Style
        };
        preambleLabel.SetBinding(Label.TextProperty, "Details.Preamble");
        detailsLayout.Children.Add(preambleLabel);

        var bodyTextLabel = new Label { Padding = new Thickness(0, 10, 0, 0) };
        bodyTextLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("Details.BodyText", converter: FindResource("IsStringNotNullOrEmptyConverter") as IValueConverter));
        bodyTextLabel.SetBinding(Label.TextProperty, "Details.BodyText");
        detailsLayout.Children.Add(bodyTextLabel);

        var mainContentLayout = new StackLayout { Margin = new Thickness(0, 0, 0, 0) };
        mainContentLayout.SetBinding(BindableLayout.ItemsSourceProperty, "Details.MainContent");
        BindableLayout.SetItemTemplate(mainContentLayout, CreateMainContentTemplate());
        detailsLayout.Children.Add(mainContentLayout);

        var factBox = new FactBoxView { Margin = new Thickness(0, 20, 0, 10) };
        factBox.SetBinding(FactBoxView.FactProperty, "Details.Facts");
        factBox.SetBinding(VisualElement.IsVisibleProperty, new Binding("Details.Facts", converter: FindResource("IsListNotNullOrEmptyConverter") as IValueConverter));
        detailsLayout.Children.Add(factBox);

        var linkList = new LinkListView();
        linkList.SetBinding(VisualElement.IsVisibleProperty, new Binding("Details.Links", converter: FindResource("IsListNotNullOrEmptyConverter") as IValueConverter));
        linkList.SetBinding(LinkListView.LinksProperty, "Details.Links");
        linkList.SetBinding(LinkListView.LinkTappedCommandProperty, "LinkTappedCommand");
        linkList.Margin = new Thickness(0, 20, 0, 10);
        detailsLayout.Children.Add(linkList);

        var checklistLayout = new StackLayout();
        checklistLayout.SetBinding(BindableLayout.ItemsSourceProperty, "Details.Checklist");
        BindableLayout.SetItemTemplateSelector(checklistLayout, FindResource("ChecklistTemplateSelector") as DataTemplateSelector);
        detailsLayout.Children.Add(checklistLayout);

        var prepareYourselfLabel = new Label
        {
            Text = AppResources.link_view_prepare_yourself,
            Style = FindResource("SubHeadline") as Style,
            Margin = new Thickness(0, 20, 0, 0)
        };
        prepareYourselfLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("Details.FeaturePages", converter: FindResource("IsListNotNullOrEmptyConverter") as IValueConverter));
        detailsLayout.Children.Add(prepareYourselfLabel);

        var featurePagesLayout = new StackLayout { Margin = new Thickness(0, 15, 0, 0) };
        featurePagesLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("Details.FeaturePages", converter: FindResource("IsListNotNullOrEmptyConverter") as IValueConverter));
        featurePagesLayout.SetBinding(BindableLayout.ItemsSourceProperty, "Details.FeaturePages");
        BindableLayout.SetItemTemplate(featurePagesLayout, new DataTemplate(() =>
        {
            var internalLink = new InternalLinkView
            {
                Margin = new Thickness(0, 0, 0, 10),
                Padding = new Thickness(15, 10),
                HorizontalOptions = LayoutOptions.Fill
            };
            internalLink.SetBinding(InternalLinkView.TitleProperty, "Text");
            internalLink.SetBinding(InternalLinkView.LinkIdProperty, "Id");
            internalLink.SetBinding(InternalLinkView.LinkTypeProperty, "Type");
            internalLink.SetBinding(InternalLinkView.LinkTappedCommandProperty, new Binding("InternalLinkTappedCommand",
                source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(TopStoryPageViewModel))));
            return internalLink;
        }));
        detailsLayout.Children.Add(featurePagesLayout);

        var videoView = new VideoView { Margin = new Thickness(20, 0) };
        videoView.SetBinding(VisualElement.IsVisibleProperty, new Binding("Details.Video", converter: FindResource("IsNotNullConverter") as IValueConverter));
        videoView.SetBinding(VideoView.VideoProperty, "Details.Video");
        videoView.SetBinding(VideoView.VideoTappedCommandProperty, "VideoTappedCommand");
        detailsLayout.Children.Add(videoView);

        var contentLayout = new StackLayout();
        contentLayout.Children.Add(imageView);
        contentLayout.Children.Add(detailsLayout);

        Content = new ScrollView { Content = contentLayout };
    }

    private object FindResource(string key)
    {
        if (Resources.TryGetValue(key, out var value))
        {
            return value;
        }

        if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
        {
            return value;
        }

        // A key found in neither dictionary gives null, so the callers' "as" casts quietly yield
        // null.
        return null;
    }
}
