/*
 * A tab view that, when built with its home page, requests a member list from MemberServices, lets
 * the home page check the response's authorization, and shows the returned members in
 * listView_Member. Errors are logged and reported through a home page message. The parameterless
 * constructor only builds the UI and loads nothing.
 */
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Services;
using NorreDor.HealthStewardApp.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Collections.ObjectModel;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HospitalMemberListContentView : TabContentView
    {
        /// <summary>
        /// Request sent to the member service, created fresh with default values in Initialize.
        /// </summary>
        MemberRequestViewModel _RequestData;
        /// <summary>
        /// Last list returned by the service; stays null until a load gets past the authorization
        /// check.
        /// </summary>
        List<MemberViewModel> _SearchData;

        public HospitalMemberListContentView()
        {
            InitializeComponent();
        }

        public HospitalMemberListContentView(HomePage ByPage) :
            base(ByPage)
        {
            InitializeComponent();
            // Initialize is async void, so the constructor returns before the data arrives and the
            // list fills in later.
            Initialize();
        }

        public async void Initialize()
        {
            _RequestData = new MemberRequestViewModel();
            await LoadData(_RequestData);
        }

        private async Task LoadData(MemberRequestViewModel RequestData)
        {
            try
            {
                ObservableCollection<MemberViewModel> Result = new ObservableCollection<MemberViewModel>();
                var DataResponse = await MemberServices.GetMemberList(RequestData);
                // When the home page rejects the response, loading stops and the list keeps what
                // it showed before.
                if (!(await this.HomePage.CheckAuthorization(DataResponse, true)))
                {
                    return;
                }

                _SearchData = DataResponse.Data;
                // A response with no data leaves the list as it was rather than clearing it.
                if (_SearchData != null)
                {
                    foreach (MemberViewModel Item in _SearchData)
                    {
                        Result.Add(Item);
                        listView_Member.ItemsSource = Result;
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception from fetching or checking ends here, so none escapes to the async
                // void caller.
                Logs.LogOfExceptionAsync(ex, false);
                await this.HomePage.ShowMessage("系統發生錯誤。");
            }
        }

        private void listView_Member_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            this.HomePage.DisplayAlert("dddd", "ddd", "ddd");
        }

        /// <summary>
        /// Completes at once without reloading, so the list only loads during construction.
        /// </summary>
        public override Task RefreshData()
        {
            return Task.CompletedTask;
        }

        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            this.HomePage.DisplayAlert("dddd", "ddd", "ddd");
        }
    }
}
