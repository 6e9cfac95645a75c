/*
 * Defines a reusable view that exposes an image URL, an optional caption and the caption's padding
 * as bindable properties, so page markup can bind values into it; the constructor only builds the
 * view's layout.
 */
namespace Velvelin.Controls
{
    public partial class CaptionImageView : ContentView
    {
        /// <summary>
        /// ImageUrl starts as an empty string and binds two-way, so a change made on the view is
        /// pushed back to the bound source.
        /// </summary>
        public static readonly BindableProperty ImageUrlProperty = BindableProperty.Create(
            nameof(ImageUrl), typeof(string), typeof(CaptionImageView), String.Empty,
            BindingMode.TwoWay);

        public string ImageUrl
        {
            set { SetValue(ImageUrlProperty, value); }
            get { return (string)GetValue(ImageUrlProperty); }
        }

        /// <summary>
        /// Unlike ImageUrl, Caption defaults to null, so an unset caption is distinct from an empty
        /// one.
        /// </summary>
        public static readonly BindableProperty CaptionProperty = BindableProperty.Create(
            nameof(Caption), typeof(string), typeof(CaptionImageView), null,
            BindingMode.TwoWay);

        public string? Caption
        {
            set { SetValue(CaptionProperty, value); }
            get { return (string?)GetValue(CaptionProperty); }
        }

        /// <summary>
        /// The default Thickness order is left, top, right, bottom, giving 7 units of space above
        /// the caption only.
        /// </summary>
        public static readonly BindableProperty CaptionPaddingProperty =
            BindableProperty.Create(nameof(CaptionPadding), typeof(Thickness), typeof(CaptionImageView),
                new Thickness(0, 7, 0, 0), BindingMode.OneWay);

        public Thickness CaptionPadding
        {
            get => (Thickness)GetValue(CaptionPaddingProperty);
            set => SetValue(CaptionPaddingProperty, value);
        }

        public CaptionImageView()
        {
            InitializeComponent();
        }
    }
}
