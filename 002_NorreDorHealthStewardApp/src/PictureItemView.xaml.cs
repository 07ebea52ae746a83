/*
 * A reusable view that shows an image and a text label together in a stack layout and raises
 * Clicked when tapped. Each bindable property has a change callback that copies its value onto the
 * named child controls (stackLayout, SvgImage, label) created by InitializeComponent. Those
 * callbacks run only when a value actually changes, so until a property is set the children keep
 * the values given in the XAML. Orientation also rearranges how the image and label are aligned
 * within the layout.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using NorreDor.HealthStewardApp.Control;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PictureItemView : ContentView
    {
        /// <summary>
        /// Defaults to Vertical, and Xamarin.Forms calls propertyChanged only when the new value
        /// differs from the old. Leaving Orientation unset, or setting it to Vertical, therefore
        /// never runs OnStackLayoutChanged, and the XAML alignment stays in place.
        /// </summary>
        public static readonly BindableProperty OrientationProperty =
            BindableProperty.Create("Orientation", typeof(StackOrientation), typeof(PictureItemView), StackOrientation.Vertical,
                propertyChanged: (sender, oldValue, newValue) => (sender as PictureItemView).OnStackLayoutChanged());

        public static readonly BindableProperty TextProperty =
            BindableProperty.Create("Text", typeof(String), typeof(PictureItemView), null,
                propertyChanged: (sender, oldValue, newValue) => (sender as PictureItemView).OnLabelPropertyChanged());

        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create("TextColor", typeof(Color), typeof(PictureItemView), Color.Black,
                propertyChanged: (sender, oldValue, newValue) => (sender as PictureItemView).OnLabelPropertyChanged());

        public static readonly BindableProperty FontSizeProperty =
            BindableProperty.Create("FontSize", typeof(Double), typeof(PictureItemView), 14.0,
                propertyChanged: (sender, oldValue, newValue) => (sender as PictureItemView).OnLabelPropertyChanged());

        /// <summary>
        /// Only the source is forwarded to SvgImage, by OnImageChanged; its size is set separately
        /// through SvgImageSize.
        /// </summary>
        public static readonly BindableProperty SvgImageSourceProperty =
           BindableProperty.Create("SvgImageSource", typeof(ImageSource), typeof(PictureItemView), null,
               propertyChanged: (sender, oldValue, newValue) => (sender as PictureItemView).OnImageChanged());

        /// <summary>
        /// A single number drives both HeightRequest and WidthRequest, so the image box is always
        /// square. The default of 0.0 is never applied to SvgImage, because it fires no change.
        /// </summary>
        public static readonly BindableProperty SvgImageSizeProperty =
          BindableProperty.Create("SvgImageSize", typeof(Double), typeof(PictureItemView), 0.0,
              propertyChanged: (sender, oldValue, newValue) => (sender as PictureItemView).OnSvgImageHeightChanged());

        public static readonly BindableProperty ImageByteArrayProperty =
         BindableProperty.Create("ImageByteArray", typeof(byte[]), typeof(PictureItemView), null);

        public StackOrientation Orientation
        {
            set { SetValue(OrientationProperty, value); }
            get { return (StackOrientation)GetValue(OrientationProperty); }
        }

        public String Text
        {
            set { SetValue(TextProperty, value); }
            get { return (String)GetValue(TextProperty); }
        }

        public Color TextColor
        {
            set { SetValue(TextColorProperty, value); }
            get { return (Color)GetValue(TextColorProperty); }
        }

        public Double FontSize
        {
            set { SetValue(FontSizeProperty, value); }
            get { return (Double)GetValue(FontSizeProperty); }
        }

        public ImageSource SvgImageSource
        {
            set { SetValue(SvgImageSourceProperty, value); }
            get { return (ImageSource)GetValue(SvgImageSourceProperty); }
        }

        public Double SvgImageSize
        {
            set { SetValue(SvgImageSizeProperty, value); }
            get { return (Double)GetValue(SvgImageSizeProperty); }
        }

        public byte[] ImageByteArray
        {
            set { SetValue(ImageByteArrayProperty, value); }
            get { return (byte[])GetValue(ImageByteArrayProperty); }
        }

        /// <summary>
        /// Raised from OnTapped with this view as sender, not the inner control that received the
        /// tap.
        /// </summary>
        public event EventHandler Clicked;

        public PictureItemView()
        {
            InitializeComponent();
        }

        void OnStackLayoutChanged()
        {
            stackLayout.Orientation = Orientation;
            // Vertical centres the image across the width and uses EndAndExpand to push the label
            // to the bottom under it. Horizontal places the image at the start and lets the label
            // expand into the remaining width, centred vertically beside it.
            switch (Orientation)
            {
                case StackOrientation.Vertical:
                    SvgImage.HorizontalOptions = LayoutOptions.Center;
                    SvgImage.VerticalOptions = LayoutOptions.Fill;

                    label.HorizontalOptions = LayoutOptions.Center;
                    label.VerticalOptions = LayoutOptions.EndAndExpand;
                    break;
                case StackOrientation.Horizontal:
                    SvgImage.HorizontalOptions = LayoutOptions.Start;
                    SvgImage.VerticalOptions = LayoutOptions.Center;

                    label.HorizontalOptions = LayoutOptions.FillAndExpand;
                    label.VerticalOptions = LayoutOptions.Center;
                    break;
            }
        }

        void OnImageChanged()
        {
            SvgImage.Source = SvgImageSource;
        }

        void OnSvgImageHeightChanged()
        {
            // For example, SvgImageSize = 48 requests a 48 by 48 image, whatever the aspect ratio
            // of the source.
            SvgImage.HeightRequest = SvgImageSize;
            SvgImage.WidthRequest = SvgImageSize;
        }

        /// <summary>
        /// Each of Text, TextColor and FontSize pushes all three, so setting only Text also writes
        /// TextColor Black and the default FontSize, the XAML 14.
        /// </summary>
        void OnLabelPropertyChanged()
        {
            label.Text = Text;
            label.TextColor = TextColor;
            label.FontSize = FontSize;
        }

        private void OnTapped(object sender, EventArgs e)
        {
            // Clicked is null when no handler is subscribed, so the check keeps the invocation
            // from throwing. The original EventArgs are passed through unchanged.
            if (Clicked != null)
                Clicked(this, e);
        }
    }
}
