namespace Velvelin.Controls
{
    public partial class CaptionImageView
    {
        /// <summary>
        /// Defaults to an empty string, so the image source Uri binding starts without a URL until
        /// a value is set.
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
        /// Caption defaults to null, so the caption label shows no text when no caption is bound.
        /// </summary>
        public static readonly BindableProperty CaptionProperty = BindableProperty.Create(
            nameof(Caption), typeof(string), typeof(CaptionImageView), null,
            BindingMode.TwoWay);

        public string? Caption
        {
            set { SetValue(CaptionProperty, value); }
            get { return (string?)GetValue(CaptionProperty); }
        }

        public CaptionImageView()
        {
            InitializeComponent();
        }
    }
}
