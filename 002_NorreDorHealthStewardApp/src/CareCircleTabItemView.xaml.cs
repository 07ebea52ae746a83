/*
 * A tab item view that shows a text label and switches its background between white for the active
 * state and light blue for the inactive state.
 */
using NorreDor.HealthStewardApp.Control;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CareCircleTabItemView : ContentView
    {
        public CareCircleTabItemView()
		{

			InitializeComponent();

            // Every new item starts in the inactive, light blue style until SetActiveTabStyle is
            // called.
            SetNonActiveTabStyle();
 		}

        #region Property

        /// <summary>
        /// Text keeps no value of its own; it reads and writes the label directly.
        /// </summary>
        public string Text
        {
            get
            {
                return Label_Text.Text;
            }
            set
            {
                Label_Text.Text = value;
            }
        }

        #endregion


        public void SetActiveTabStyle()
        {
            StackLayout_Area.BackgroundColor = Color.White;
        }

        /// <summary>
        /// Only the background colour changes; the label is left as it is.
        /// </summary>
        public void SetNonActiveTabStyle()
        {
            StackLayout_Area.BackgroundColor = Color.LightBlue;
        }
    }
}
