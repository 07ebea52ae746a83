using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using NorreDor.HealthStewardApp.ViewModels;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// Where a care-member application stands: its status, the hospital and organization it went
    /// to, and the day it was taken on.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MemberApplyProgressView : ContentView
    {
        private ApplyCareMemberProgressViewModel _ViewModel;

        public ApplyCareMemberProgressViewModel ViewModel
        {
            get { return _ViewModel; }
            set
            {
                _ViewModel = value;
                Label_Status.Text = value?.ApplyCareMemberStatus?.Description();
                Label_Hospital.Text = value?.HospitalName;
                Label_Organization.Text = value?.OrganizationName;
                Label_AdministrationDate.Text = value?.AdministrationDateTime?.ToString("yyyy/MM/dd");
            }
        }

        public MemberApplyProgressView()
        {
            InitializeComponent();
        }
    }
}
