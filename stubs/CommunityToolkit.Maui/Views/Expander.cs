// Stand-in for CommunityToolkit.Maui (not served here): Expander, a header that shows or hides its
// content when tapped.
using CommunityToolkit.Maui.Core;

namespace CommunityToolkit.Maui.Views;

/// <summary>
/// Header and content sit, in that order, in a stack that is this view's own content, so both are
/// descendants of the Expander and take its binding context. The content is visible only while
/// expanded.
/// </summary>
[ContentProperty(nameof(Content))]
public class Expander : ContentView
{
    public static readonly BindableProperty HeaderProperty =
        BindableProperty.Create(nameof(Header), typeof(View), typeof(Expander),
            propertyChanged: (bindable, oldValue, newValue) => ((Expander)bindable).OnHeaderChanged((View?)oldValue, (View?)newValue));

    public static new readonly BindableProperty ContentProperty =
        BindableProperty.Create(nameof(Content), typeof(View), typeof(Expander),
            propertyChanged: (bindable, oldValue, newValue) => ((Expander)bindable).OnContentChanged((View?)oldValue, (View?)newValue));

    public static readonly BindableProperty IsExpandedProperty =
        BindableProperty.Create(nameof(IsExpanded), typeof(bool), typeof(Expander), false, BindingMode.TwoWay,
            propertyChanged: (bindable, _, newValue) => ((Expander)bindable).OnIsExpandedChanged((bool)newValue));

    private readonly VerticalStackLayout _layout = new();
    private readonly TapGestureRecognizer _headerTap = new();

    public Expander()
    {
        // A tap only flips IsExpanded here; the toolkit's Expander also runs its Command with
        // CommandParameter, which this stub does not have.
        _headerTap.Tapped += (_, _) => IsExpanded = !IsExpanded;
        base.Content = _layout;
    }

    public event EventHandler<ExpandedChangedEventArgs>? ExpandedChanged;

    public View? Header
    {
        get => (View?)GetValue(HeaderProperty);
        set => SetValue(HeaderProperty, value);
    }

    public new View? Content
    {
        get => (View?)GetValue(ContentProperty);
        set => SetValue(ContentProperty, value);
    }

    public bool IsExpanded
    {
        get => (bool)GetValue(IsExpandedProperty);
        set => SetValue(IsExpandedProperty, value);
    }

    private void OnHeaderChanged(View? oldHeader, View? newHeader)
    {
        if (oldHeader is not null)
        {
            oldHeader.GestureRecognizers.Remove(_headerTap);
            _layout.Remove(oldHeader);
        }

        if (newHeader is not null)
        {
            newHeader.GestureRecognizers.Add(_headerTap);
            // The header is always placed above the content, unlike the toolkit's Expander, whose
            // Direction can put it below.
            _layout.Insert(0, newHeader);
        }
    }

    private void OnContentChanged(View? oldContent, View? newContent)
    {
        if (oldContent is not null)
        {
            _layout.Remove(oldContent);
        }

        if (newContent is not null)
        {
            newContent.IsVisible = IsExpanded;
            _layout.Add(newContent);
        }
    }

    private void OnIsExpandedChanged(bool isExpanded)
    {
        if (Content is { } content)
        {
            content.IsVisible = isExpanded;
        }

        ExpandedChanged?.Invoke(this, new ExpandedChangedEventArgs(isExpanded));
    }
}
