using System.Runtime.CompilerServices;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace Velvelin.Controls;

public partial class CaptionImageView : ContentView
{
    public static readonly BindableProperty ImageUrlProperty =
        BindableProperty.Create(nameof(ImageUrl), typeof(string), typeof(CaptionImageView), null,
            BindingMode.OneWay);

    public static readonly BindableProperty CaptionProperty =
        BindableProperty.Create(nameof(Caption), typeof(string), typeof(CaptionImageView), null,
            BindingMode.OneWay);

    /// <summary>
    /// Default padding puts 7 units between the image and caption.
    /// </summary>
    public static readonly BindableProperty CaptionPaddingProperty =
        BindableProperty.Create(nameof(CaptionPadding), typeof(Thickness), typeof(CaptionImageView),
            new Thickness(0, 7, 0, 0), BindingMode.OneWay);

    /// <summary>
    /// The XAML binds to these properties through a RelativeSource ancestor lookup, so
    /// BindingContext is left free for the parent page.
    /// </summary>
    public CaptionImageView()
    {
        InitializeComponent();
    }

    public string ImageUrl
    {
        get => (string)GetValue(ImageUrlProperty);
        set => SetValue(ImageUrlProperty, value);
    }

    /// <summary>
    /// The caption label is hidden when this is null or empty.
    /// </summary>
    public string Caption
    {
        get => (string)GetValue(CaptionProperty);
        set => SetValue(CaptionProperty, value);
    }

    public Thickness CaptionPadding
    {
        get => (Thickness)GetValue(CaptionPaddingProperty);
        set => SetValue(CaptionPaddingProperty, value);
    }
}
