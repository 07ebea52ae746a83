/*
 * Shows a member's diet records on a DietPage, starting from either a request view model that must
 * be resolved through the member service or a member view model that is already loaded. Each
 * constructor sets the same patient row id on both the trend and instant requests. OnAppearing
 * fetches member info only when no loaded model exists, then binds it.
 */
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.ViewModels;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MemberDietPage : DietPage
    {
        MemberRequestViewModel _RequestViewModel;
        MemberViewModel _ResponseViewModel;
        public MemberDietPage()
        {
            InitializeComponent();
        }

        public MemberDietPage(MemberRequestViewModel ByViewModel)
        {
            InitializeComponent();
            this.Initialize(ByViewModel);
        }

        public MemberDietPage(MemberViewModel ByViewModel)
        {
            InitializeComponent();
            this.Initialize(ByViewModel);
        }

        /// <summary>
        /// Hides the tab strip and opens on the Trend tab, so trend and instant data both refer to
        /// one patient.
        /// </summary>
        private void Initialize(String ByRowId)
        {
            TabsViewHeight = 0;
            ShowMemberData = true;
            ActiveTab = RecordPageTabsView.Tab.Trend;
            TrendRequest.HospitalPatientRowId = ByRowId;
            InstantRequest.HospitalPatientRowId = ByRowId;
        }
        private void Initialize(MemberRequestViewModel ByViewModel)
        {
            Initialize(ByViewModel.RowId);
            _RequestViewModel = ByViewModel;
        }
        private void Initialize(MemberViewModel ByViewModel)
        {
            Initialize(ByViewModel.RowId);
            _ResponseViewModel = ByViewModel;
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            // Only a page built from a request fetches, and the result is kept so later
            // appearances rebind without another call.
            if (_ResponseViewModel == null)
            {
                var Response = await Services.MemberServices.GetMemberInfo(_RequestViewModel);
                // Returns before binding if the authorization check fails, which leaves the
                // earlier BindingContext in place.
                if (!await CheckAuthorization(Response, true)) return;
                _ResponseViewModel = Response.Data;
            }

            BindingContext = _ResponseViewModel;
        }
    }
}
