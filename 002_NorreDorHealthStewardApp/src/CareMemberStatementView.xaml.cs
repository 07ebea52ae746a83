/*
 * View for a care member statement whose Agree property reports whether the confirmation checkbox
 * is ticked.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary> 加入體系照護會員聲明書 </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CareMemberStatementView: ContentView
    {
        public bool Agree
        {
            get
            {
                // Read live on each access, so the checkbox must already exist, which happens only
                // after InitializeComponent runs.
                return CheckBox_Confirm.Checked;
            }
        }
        public CareMemberStatementView()
        {
            InitializeComponent();
        }
    }
}
