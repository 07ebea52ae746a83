/*
 * Shows a name label and a picture, exposing both as pass-through properties, and switches the
 * picture between two square sizes; a new view starts at the smaller, inactive size.
 */
#pragma warning disable
namespace NorreDor.HealthStewardApp {
	using Xamarin.Forms;
	using Xamarin.Forms.Xaml;
	using NorreDor.HealthStewardApp.Control;
	using FFImageLoading.Svg.Forms;
	
	
	[global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
	public partial class CareCircleDynamicPersonItemView : Xamarin.Forms.ContentView {

        /// <summary>
        /// Reads and writes the label directly, so the view stores no copy of the text.
        /// </summary>
        public string Text
        {
            get { return Label_Name.Text; }
            set { Label_Name.Text = value; }
        }

        public ImageSource PersonImageSource
        {
            get { return Image_Person.Source; }
            set { Image_Person.Source = value; }
        }

        public CareCircleDynamicPersonItemView()
        {
            InitializeComponent();
            // Without this call the picture keeps the size from the markup until a caller picks a
            // state.
            SetInActive();
        }

        public void SetInActive()
        {
            Image_Person.HeightRequest = IconStyle.Size24;
            Image_Person.WidthRequest = IconStyle.Size24;
        }

        /// <summary>
        /// Width and height are set together so the picture stays square.
        /// </summary>
        public void SetActive()
        {
            Image_Person.HeightRequest = IconStyle.Size48;
            Image_Person.WidthRequest = IconStyle.Size48;
        }
	}
}
