// Stand-in for CommunityToolkit.Maui (not served here): StatusBarBehavior. The real one colours
// the phone's status bar; there is none here, so it only holds the values.
using CommunityToolkit.Maui.Core;

namespace CommunityToolkit.Maui.Behaviors;

public class StatusBarBehavior : Behavior<VisualElement>
{
    public static readonly BindableProperty StatusBarColorProperty =
        BindableProperty.Create(nameof(StatusBarColor), typeof(Color), typeof(StatusBarBehavior));

    public static readonly BindableProperty StatusBarStyleProperty =
        BindableProperty.Create(nameof(StatusBarStyle), typeof(StatusBarStyle), typeof(StatusBarBehavior), StatusBarStyle.Default);

    public Color? StatusBarColor
    {
        get => (Color?)GetValue(StatusBarColorProperty);
        set => SetValue(StatusBarColorProperty, value);
    }

    public StatusBarStyle StatusBarStyle
    {
        get => (StatusBarStyle)GetValue(StatusBarStyleProperty);
        set => SetValue(StatusBarStyleProperty, value);
    }
}
