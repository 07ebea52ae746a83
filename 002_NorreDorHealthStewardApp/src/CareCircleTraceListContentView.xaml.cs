/*
 * Shows a list of care-circle records fetched from CareCircleServices and lets the user remove a
 * traced account from it. Construction starts a load that is not awaited. Each fetch or removal
 * response passes through the owning settings page's CheckAuthorization before its data is used.
 * After the confirmation prompt the list is reloaded, unless the removal response fails that
 * check.
 */
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Services;
using NorreDor.HealthStewardApp.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DralaTix.Net;
using DralaTix.XamarinApp;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CareCircleTraceListContentView : ContentView
    {

        List<CareCircleMasterViewModel> _CareCircleMasterData;
        CareCircleSettingPage _SettingPage;

        public CareCircleTraceListContentView(CareCircleSettingPage ByPage)
        {
            InitializeComponent();

            _SettingPage = ByPage;

            // Initialize is async void, so the constructor returns before any data arrives and
            // load exceptions do not reach the caller.
            Initialize();
        }

        async void Initialize()
        {
            await LoadData();
        }

        async Task LoadData()
        {
            DataResponse<List<CareCircleMasterViewModel>> DataResponse = await CareCircleServices.GetCareCircleMasterData();            

            if (!await _SettingPage.CheckAuthorization(DataResponse, showAlert: true))
            {
                // A failed check clears the list rather than keeping earlier rows, and binding
                // null empties the ListView.
                _CareCircleMasterData = null;
            }
            else
            {
                _CareCircleMasterData = DataResponse.Data;
            }

            this.ListView_CareCircleData.ItemsSource = _CareCircleMasterData;
        }

        async void RemoveTracedAccount_Clicked(object sender, EventArgs e)
        {
            Button ByButton = (Button)sender;
            CareCircleMasterResponseViewModel ViewModel = (CareCircleMasterResponseViewModel)ByButton.BindingContext;

            string CurrentTracedAccountRowId = ViewModel.TracedAccountMasterRowId;

            // Rows without a traced-account id do nothing, not even a reload.
            if (!string.IsNullOrEmpty(CurrentTracedAccountRowId))
            {
                bool AlertResult = await Application.Current.MainPage.DisplayAlert("訊息", "確定要移除關注的親友", "確定", "取消");

                if (AlertResult)
                {
                    DataResponse<int> DataResponse = await CareCircleServices.RemoveTraceAccount(CurrentTracedAccountRowId);

                    if (!await _SettingPage.CheckAuthorization(DataResponse, showAlert: true))
                    {
                        return;
                    }

                    int UpdateRecordAmount = DataResponse.Data;
                }

                // Runs whether the user confirmed or cancelled the prompt.
                await LoadData();
            }
        }
    }
}
