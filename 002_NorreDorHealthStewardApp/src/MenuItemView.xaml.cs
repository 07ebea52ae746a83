/*
 * A tappable menu row that pairs an SVG icon with a text label, exposing the icon source, text and
 * text colour as pass-through properties onto named XAML children. The constructor sizes the row
 * and label indent through the shared scale helper and the icon from the shared icon style values.
 * It then attaches a tap recogniser whose handler forwards each tap to the Clicked event.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// 選單項目圖文按鈕
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MenuItemView : ContentView
    {
        /// <summary>
        /// SVG 圖像
        /// </summary>
        public FFImageLoading.Svg.Forms.SvgImageSource SvgIcon
        {
            // The cast returns null when Source is null, but throws if Source holds an ImageSource
            // that is not an SvgImageSource.
            get { return (FFImageLoading.Svg.Forms.SvgImageSource)Image_Icon.Source; }
            set { Image_Icon.Source = value; }
        }
        /// <summary>
        /// 字型顏色
        /// </summary>
        public Color TextColor
        {
            get { return Label_Text.TextColor; }
            set { Label_Text.TextColor = value; }
        }
        /// <summary>
        /// 選單文字
        /// </summary>
        public String Text
        {
            get { return Label_Text.Text; }
            set { Label_Text.Text = value; }
        }

        public event EventHandler Clicked;

        /// <summary>
        /// 初始化
        /// </summary>
        public MenuItemView()
        {
            // Must run first because it creates Grid, Label_Text and Image_Icon, which the
            // following lines use.
            InitializeComponent();

            // These locals shadow the view's own HeightRequest and Margin properties, so only the
            // Grid and the label indent get these values, not the view itself.
            double HeightRequest = Globals.GetScaleLengthSize(48);
            double Margin = Globals.GetScaleLengthSize(32);

            Grid.HeightRequest = HeightRequest;
            Label_Text.Margin = new Thickness(Margin, 0, 0, 0);

            Image_Icon.HeightRequest = IconStyle.Size24;
            Image_Icon.WidthRequest = IconStyle.Size24;
            Image_Icon.Aspect = IconStyle.Aspect;
            TapGestureRecognizer OnTapGestureRecognizer = new TapGestureRecognizer();
            OnTapGestureRecognizer.Tapped += OnTapped;
            // The recogniser is attached to the whole view, so a tap anywhere on the row raises
            // Clicked.
            GestureRecognizers.Add (OnTapGestureRecognizer);
        }

        private void OnTapped(object sender, EventArgs e)
        {
            // With no subscribers a tap is ignored, and the recogniser's sender and args are
            // passed on unchanged.
            if(Clicked != null)
            {
                Clicked(sender, e);
            }
        }

    }
}
