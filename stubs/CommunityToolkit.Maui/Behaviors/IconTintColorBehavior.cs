// Stand-in for CommunityToolkit.Maui (not served here): IconTintColorBehavior. The real one tints
// the platform image; there is none here, so it only holds the colour.
namespace CommunityToolkit.Maui.Behaviors;

public class IconTintColorBehavior : Behavior<VisualElement>
{
    public static readonly BindableProperty TintColorProperty =
        BindableProperty.Create(nameof(TintColor), typeof(Color), typeof(IconTintColorBehavior));

    public Color? TintColor
    {
        get => (Color?)GetValue(TintColorProperty);
        set => SetValue(TintColorProperty, value);
    }

    protected override void OnAttachedTo(VisualElement bindable)
    {
        base.OnAttachedTo(bindable);

        // Behaviors do not inherit the element's binding context, and the app binds TintColor to it.
        BindingContext = bindable.BindingContext;
        bindable.BindingContextChanged += OnElementBindingContextChanged;
    }

    protected override void OnDetachingFrom(VisualElement bindable)
    {
        bindable.BindingContextChanged -= OnElementBindingContextChanged;
        BindingContext = null;

        base.OnDetachingFrom(bindable);
    }

    private void OnElementBindingContextChanged(object? sender, EventArgs e) =>
        BindingContext = ((BindableObject)sender!).BindingContext;
}
