/*
 * Backs a tappable link control whose title, color, target id and target type are bindable
 * properties. The id and type are combined into one key-value pair, LinkArguments, which matches
 * the parameter type of LinkTappedCommand. Whenever either part changes, a change notification for
 * that pair is raised so anything bound to it reads the fresh combination. The link color follows
 * the app theme from construction onward.
 */
using CommunityToolkit.Mvvm.Input;
using Velvelin.ViewModels;

namespace Velvelin.Controls;

public partial class InternalLinkView : FocusableBorder
{
    public static readonly BindableProperty TitleProperty
        = BindableProperty.Create("Title", typeof(string), typeof(InternalLinkView));

    public static readonly BindableProperty LinkColorProperty
        = BindableProperty.Create("LinkColor", typeof(Color), typeof(InternalLinkView));

    public static readonly BindableProperty LinkIdProperty
        = BindableProperty.Create("LinkId", typeof(string), typeof(InternalLinkView), propertyChanged: OnLinkPropertyChanged);

    public static readonly BindableProperty LinkTypeProperty
        = BindableProperty.Create("LinkType", typeof(InternalLinkType), typeof(InternalLinkView), propertyChanged: OnLinkPropertyChanged);

    public static readonly BindableProperty LinkTappedCommandProperty
        = BindableProperty.Create("LinkTappedCommand", typeof(IRelayCommand<KeyValuePair<string, InternalLinkType>>), typeof(InternalLinkView));

    public string Title
    {
        get => (string)GetValue(TitleProperty);
        set => SetValue(TitleProperty, value);
    }

    public string LinkId
    {
        get => (string)GetValue(LinkIdProperty);
        set => SetValue(LinkIdProperty, value);
    }

    public InternalLinkType LinkType
    {
        get => (InternalLinkType)GetValue(LinkTypeProperty);
        set => SetValue(LinkTypeProperty, value);
    }

    public Color LinkColor
    {
        get => (Color)GetValue(LinkColorProperty);
        set => SetValue(LinkColorProperty, value);
    }

    public IRelayCommand<KeyValuePair<string, InternalLinkType>> LinkTappedCommand
    {
        get => (IRelayCommand<KeyValuePair<string, InternalLinkType>>)GetValue(LinkTappedCommandProperty);
        set => SetValue(LinkTappedCommandProperty, value);
    }

    /// <summary>
    /// The read-only registration gives LinkArguments a property name for notifications; its stored
    /// default of an empty id with Unknown type is not what the getter returns.
    /// </summary>
    private static readonly BindablePropertyKey LinkArgumentsPropertyKey = BindableProperty.CreateReadOnly("LinkArguments", typeof(KeyValuePair<string, InternalLinkType>), typeof(InternalLinkView), new KeyValuePair<string, InternalLinkType>("", InternalLinkType.Unknown));
    public static readonly BindableProperty LinkArgumentsProperty = LinkArgumentsPropertyKey.BindableProperty;

    public KeyValuePair<string, InternalLinkType> LinkArguments
    {
        get
        {
            // Built anew on each read from the current id and type, so with LinkId "x" a later
            // LinkType change yields ("x", new type) without any stored value being written.
            return new KeyValuePair<string, InternalLinkType>(LinkId, LinkType);
        }
    }

    public InternalLinkView()
    {
        InitializeComponent();

        // Light theme uses Blue and dark theme uses Secondary.
        this.SetAppThemeColor(LinkColorProperty, Velvelin.Resources.Colors.Blue, Velvelin.Resources.Colors.Secondary);
    }

    private static void OnLinkPropertyChanged(BindableObject bindable, object oldvalue, object newvalue)
    {
        if (bindable is not InternalLinkView view)
            return;

        // Without this, bindings to LinkArguments would keep the pair read before the change.
        view.OnPropertyChanged(LinkArgumentsProperty.PropertyName);
    }
}
