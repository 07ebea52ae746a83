/*
 * Lists the care-circle accounts returned by the trace-me service and lets the user remove one or
 * open its authorization page. The constructor starts loading at once. Each load fetches fresh
 * data, passes the response through the owning settings page's authorization check, and binds the
 * data to the list. Each row's buttons get their data from the button's binding context.
 */
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DralaTix.Net;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CareCircleTraceMeListContentView : ContentView
    {
        private List<CareCircleMasterViewModel> _TraceCareCircleMasterData;
        /// <summary>
        /// This is the owning page. Its CheckAuthorization runs on every service response in this
        /// view.
        /// </summary>
        private CareCircleSettingPage _SettingPage;
        public CareCircleTraceMeListContentView(CareCircleSettingPage ByPage)
        {
            InitializeComponent();
            _SettingPage = ByPage;
            // This call is not awaited, so the constructor returns before any data arrives and the
            // list stays empty until LoadData finishes.
            Initialize();
        }

        private async void Initialize()
        {
            await LoadData();
        }

        private async Task LoadData()
        {
            DataResponse<List<CareCircleMasterViewModel>> DataResponse = await HealthStewardApp.Services.CareCircleServices.GetTraceMeCareCircleData();
            await _SettingPage.CheckAuthorization(DataResponse, true);

            _TraceCareCircleMasterData = DataResponse.Data;
            // The list is bound to the response data after the check, whatever the check returned.
            ListView_CareCircleData.ItemsSource = _TraceCareCircleMasterData;
        }

        private async void RemoveTracedAccount_Clicked(object sender, EventArgs e)
        {
            CareCircleMasterResponseViewModel theInfomationResponse = (CareCircleMasterResponseViewModel)(sender as Button).BindingContext;

            string CurrentTraceMeAccountRowId = theInfomationResponse.AccountMasterRowId;

            // An empty account id skips both the confirmation prompt and the reload.
            if (!string.IsNullOrEmpty(CurrentTraceMeAccountRowId))
            {
                bool isResult = await Xamarin.Forms.Application.Current.MainPage.DisplayAlert("訊息", "確定要移除親友的關注", "確定", "取消");
                if (isResult)
                {
                    DataResponse<int> DataResponse = await HealthStewardApp.Services.CareCircleServices.RemoveTraceMeAccount(CurrentTraceMeAccountRowId);
					// If the check fails, the handler returns without reloading the list.
					if (!await _SettingPage.CheckAuthorization(DataResponse, true))
					{
						return;
					}
					int theResult = DataResponse.Data;
                }
                // This runs after a confirmed removal and also after the user cancels, so the list
                // is refreshed either way.
                await LoadData();
            }
        }

        private async void AuthorizationTracedAccount_Clicked(object sender, EventArgs e)
        {
            CareCircleMasterResponseViewModel theInfomationResponse = (CareCircleMasterResponseViewModel)(sender as Button).BindingContext;

            // This uses the row's own id, not the account id that removal uses.
            string theRowId = theInfomationResponse.RowId;

            if (!string.IsNullOrEmpty(theRowId))
            {
                await Navigation.PushAsync(new CareCircleAuthorizationPage(theRowId));
            }
        }
    }
}
