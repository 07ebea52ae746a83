/*
 * A tappable tab cell whose icon, text, text color and badge count are properties that read and
 * write named child views from the XAML, so InitializeComponent must run before any of them is
 * used. A tap anywhere on the view raises Clicked with the tap's sender, and the badge frame shows
 * only for counts above zero.
 */
using NorreDor.HealthStewardApp.Control;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using FFImageLoading.Svg.Forms;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TabItemView : ContentView
	{
        public SvgImageSource SvgIcon { get => (SvgImageSource)Image_Icon.Source; set => Image_Icon.Source = value; }
        public Color TextColor { get => Label_Text.TextColor; set => Label_Text.TextColor = value; }
        public string Text { get => Label_Text.Text; set => Label_Text.Text = value; }
        public event EventHandler Clicked;
        public int Badge
        {
            get 
            {
                // Text that does not parse as an int, such as empty text, reads back as 0.
                if (int.TryParse(Label_Badge.Text, out int badge))
                    return badge;

                return 0;
            }
            set
            {
                Label_Badge.Text = value.ToString();
                // A value of -3 hides the frame, but the label keeps "-3", so the getter still
                // returns -3.
                Frame_Badge.IsVisible = value > 0;
            }
        }

        public TabItemView()
		{
			InitializeComponent ();
            TapGestureRecognizer tapGesture = new TapGestureRecognizer();
            tapGesture.Tapped += OnTapped;
            GestureRecognizers.Add(tapGesture);

            // Colors the CheckboxBlankCircle glyph red before using it as the badge image.
            var imgSource = FontImages.CheckboxBlankCircle;
            imgSource.Color = Color.Red;
            Image_Badge.Source = imgSource;
        }

        void OnTapped(object sender, EventArgs e)
        {
            // With no subscribers, the tap is ignored.
            if (Clicked != null)
            {
                Clicked(sender, e);
            }
        }

	}
}
