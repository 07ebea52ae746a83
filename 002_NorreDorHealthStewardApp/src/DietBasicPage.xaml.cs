/*
 * Hosts two caller-supplied views in XAML-defined slots, one for diet data and one for member
 * data, and lets callers hide or show the member-data grid.
 */
using DralaTix.XamarinApp;
using DralaTix.XamarinApp.Xaml;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation (XamlCompilationOptions.Compile)]
    public partial class DietBasicPage : StandardPage
    {
        public bool ShowMemberData
        {
            get { return Grid_MemberData.IsVisible; }
            // The change is queued to the main thread, so reading the property right after setting
            // it may still return the old visibility.
            set { BeginInvokeOnMainThread(() => { Grid_MemberData.IsVisible = value; }); }
        }

        public View DietDataContent
        {
            get { return ContentView_DietData.Content; }
            set { ContentView_DietData.Content = value; }
        }

        #region 會員資訊

        public View MemberDataContent
        {
            get { return ContentView_MemberData.Content; }
            set { ContentView_MemberData.Content = value; }
        }

        #endregion

        public DietBasicPage ()
        {
            InitializeComponent ();
        }
    }
}
