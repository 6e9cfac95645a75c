/*
 * Defines a bindable link control whose app URL, web URL, title, icon, color and tap command are
 * set from XAML or bindings. Either URL changing triggers a change notification for Urls, a
 * computed ExternalLink that pairs both URLs, so bindings on Urls see the latest pair. The
 * constructor gives the link color a light and a dark theme value.
 */
#nullable enable
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.Input;
using Velvelin.Navigation;
using Velvelin.Resources;
using Colors = Velvelin.Resources.Colors;

namespace Velvelin.Controls;

public partial class ExternalLinkView {
    public static readonly BindableProperty TitleProperty =
        BindableProperty.Create(nameof(Title), typeof(string), typeof(ExternalLinkView));

    public string? Title {
        get => (string?)GetValue(TitleProperty);
        set => SetValue(TitleProperty, value);
    }

    public static readonly BindableProperty IconProperty =
        BindableProperty.Create(nameof(Icon), typeof(ImageSource), typeof(ExternalLinkView));

    public ImageSource? Icon {
        get => (ImageSource?)GetValue(IconProperty);
        set => SetValue(IconProperty, value);
    }

    public static readonly BindableProperty LinkColorProperty =
        BindableProperty.Create(nameof(LinkColor), typeof(Color), typeof(ExternalLinkView));

    public Color? LinkColor {
        get => (Color?)GetValue(LinkColorProperty);
        set => SetValue(LinkColorProperty, value);
    }

    /// <summary>
    /// AppUrl and WebUrl share OnUrlPropertyChanged, so a change to either one re-announces Urls.
    /// </summary>
    public static readonly BindableProperty AppUrlProperty =
        BindableProperty.Create(nameof(AppUrl), typeof(string), typeof(ExternalLinkView), propertyChanged: OnUrlPropertyChanged);

    public string? AppUrl {
        get => (string?)GetValue(AppUrlProperty);
        set => SetValue(AppUrlProperty, value);
    }

    public static readonly BindableProperty WebUrlProperty =
        BindableProperty.Create(nameof(WebUrl), typeof(string), typeof(ExternalLinkView), propertyChanged: OnUrlPropertyChanged);

    public string? WebUrl {
        get => (string?)GetValue(WebUrlProperty);
        set => SetValue(WebUrlProperty, value);
    }

    public static readonly BindableProperty LinkTappedCommandProperty =
        BindableProperty.Create(nameof(LinkTappedCommand), typeof(IRelayCommand<ExternalLink>), typeof(ExternalLinkView));

    public IRelayCommand<ExternalLink>? LinkTappedCommand {
        get => (IRelayCommand<ExternalLink>?)GetValue(LinkTappedCommandProperty);
        set => SetValue(LinkTappedCommandProperty, value);
    }

    /// <summary>
    /// Read-only with a OneWayToSource default mode, so a binding on Urls pushes the view's value
    /// out to its source instead of setting it.
    /// </summary>
    private static readonly BindablePropertyKey UrlsPropertyKey =
        BindableProperty.CreateReadOnly(nameof(Urls), typeof(ExternalLink), typeof(ExternalLinkView), defaultValue: null, defaultBindingMode: BindingMode.OneWayToSource);

    public static readonly BindableProperty UrlsProperty = UrlsPropertyKey.BindableProperty;

    /// <summary>
    /// Builds a fresh ExternalLink from the current AppUrl and WebUrl on every read; with AppUrl
    /// null and WebUrl set, the result carries a null AppUrl and that WebUrl.
    /// </summary>
    public ExternalLink Urls {
        get => new() { AppUrl = AppUrl, WebUrl = WebUrl };
    }

    public ExternalLinkView() {
        InitializeComponent();
        // SetAppThemeColor takes the light-theme value first, then the dark one.
        this.SetAppThemeColor(LinkColorProperty, Colors.Blue, Colors.Secondary);
    }

    private static void OnUrlPropertyChanged(BindableObject bindable, object? oldvalue, object? newvalue) {
        if (bindable is not ExternalLinkView view) {
            return;
        }

        // Raising Urls makes bindings re-read the getter and receive the updated pair.
        view.OnPropertyChanged(UrlsProperty.PropertyName);
    }
}
