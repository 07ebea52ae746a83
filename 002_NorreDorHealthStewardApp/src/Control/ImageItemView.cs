/*
 * Lays an SVG image above or beside a label in one StackLayout. Text and FontSize are bindable and
 * reach the label through change callbacks. SvgImageSource, SvgImageSize and Orientation are plain
 * properties that read and write the child views directly, so they can't be binding targets.
 */
using FFImageLoading.Svg.Forms;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// An icon with its caption, side by side or one above the other (Orientation).
    /// </summary>
    public class ImageItemView : ContentView
    {
        /// <summary>
        /// Only the new value is copied to the label; the getter reads the bindable value, not the
        /// label.
        /// </summary>
        public static readonly BindableProperty TextProperty = BindableProperty.Create(
            nameof(Text), typeof(string), typeof(ImageItemView), null,
            propertyChanged: (ByBindable, ByOldValue, ByNewValue) => ((ImageItemView)ByBindable)._Label.Text = (string)ByNewValue);

        /// <summary>
        /// 16 is only the bindable default: change callbacks don't run for a default value, so the
        /// label keeps its own size until FontSize is set.
        /// </summary>
        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(
            nameof(FontSize), typeof(double), typeof(ImageItemView), 16d,
            propertyChanged: (ByBindable, ByOldValue, ByNewValue) => ((ImageItemView)ByBindable)._Label.FontSize = (double)ByNewValue);

        private readonly SvgCachedImage _Image;
        private readonly StandardLabel _Label;
        private readonly StackLayout _Layout;

        public SvgImageSource SvgImageSource
        {
            get { return this._Image.Source as SvgImageSource; }
            set { this._Image.Source = value; }
        }

        public double SvgImageSize
        {
            // Only the width is read back; the setter keeps width and height equal, so the icon
            // gets a square box that AspectFit fills.
            get { return this._Image.WidthRequest; }
            set
            {
                this._Image.WidthRequest = value;
                this._Image.HeightRequest = value;
            }
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public double FontSize
        {
            get { return (double)GetValue(FontSizeProperty); }
            set { SetValue(FontSizeProperty, value); }
        }

        public StackOrientation Orientation
        {
            get { return this._Layout.Orientation; }
            // Vertical by default, with the image above the label; Horizontal puts the image to
            // its left.
            set { this._Layout.Orientation = value; }
        }

        public ImageItemView()
        {
            this._Image = new SvgCachedImage { Aspect = Aspect.AspectFit, VerticalOptions = LayoutOptions.Center, HorizontalOptions = LayoutOptions.Center };
            this._Label = new StandardLabel { VerticalOptions = LayoutOptions.Center, HorizontalOptions = LayoutOptions.Center };
            this._Layout = new StackLayout { Orientation = StackOrientation.Vertical, Children = { this._Image, this._Label } };
            this.Content = this._Layout;
        }
    }
}
