/*
 * A profile panel whose properties read and write its XAML controls directly: the head image, the
 * name label, and two badge frames shown or hidden by flags.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UserProfileView : ContentView
    {
		// 頭像相片
		public ImageSource HeadImage
		{
			set { this.Image_Head.Source = value; }
			get { return this.Image_Head.Source; }
		}

		// 姓名
		public string Name
		{
			set { this.Label_Name.Text = value; }
			get { return this.Label_Name.Text; }
		}

		// 是否為長照個案
		public bool IsLongCareMember
		{
			// The long-care badge has no other state; false simply hides its frame.
			set { this.Frame_Long.IsVisible = value; }
			get { return this.Frame_Long.IsVisible; }
		}

		// 是否為照護員
		public bool IsCareMember
		{
			set { this.Frame_Care.IsVisible = value; }
			get { return this.Frame_Care.IsVisible; }
		}

		public UserProfileView ()
		{
			// Must run before any property setter, since the setters touch the controls it
			// creates.
			InitializeComponent ();
		}
	}
}
