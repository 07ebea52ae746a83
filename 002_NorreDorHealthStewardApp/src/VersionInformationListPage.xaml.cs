/*
 * Shows the running app's version and, once the page is shown, loads the versions released for the
 * device's platform into the list; tapping a row fetches that version's details and shows its text
 * in a message. Both requests follow the same path: the loading indicator goes on, a data request
 * is built with the current user's token, it is posted, the authorization and the status are
 * checked, and only then is the data used. Exceptions are logged and shown, and the indicator is
 * turned off in finally on every path.
 */
using System;
using System.Collections.Generic;
using System.Net;
using DralaTix.Net;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// 關於此APP: this app's version and the versions released for its platform
    /// (api/VersionInformation/List); a tapped one shows what it brought (api/VersionInformation).
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VersionInformationListPage : StandardPage
    {
        public VersionInformationListPage(HomePage ByHomePage)
        {
            InitializeComponent();
            // DeviceInfo.AppVersion is the installed app's version string, so the label needs no
            // request.
            StandardLabel_AppVersion.Text = "目前版本 " + DeviceInfo.AppVersion;
        }

        /// <summary>
        /// Being async void, nothing awaits this override, so every failure must be caught inside
        /// it.
        /// </summary>
        protected override async void OnShown()
        {
            base.OnShown();
            await SetLoadingVisibleAsync(true);
            try
            {
                var Client = new WebApiClient();
                // Paltform carries the device platform, so the list holds that platform's
                // versions.
                var Request = Client.CreateDataRequest(App.CurrentUser.Token, new VersionInformationRequestViewModel() { Paltform = DeviceInfo.DevicePlatform });
                var DataResponse = await Client.PostAsync<List<VersionInformationResponseViewModel>>(ApiLocation.VersionInformationListData, Request);
                // When CheckAuthorization reports false the list is left empty; the early return
                // still runs the finally block, so the indicator is hidden.
                if (!await CheckAuthorization(DataResponse, true))
                {
                    return;
                }
                if (DataResponse.StatusCode != HttpStatusCode.OK)
                {
                    await ShowMessage(DataResponse.Message);
                    return;
                }
                // Each row is a VersionInformationResponseViewModel, the type OnVersionTapped
                // casts back to.
                ListView_Versions.ItemsSource = DataResponse.Data;
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex, false);
                await ShowErrorMessage(ex);
            }
            finally
            {
                await SetLoadingVisibleAsync(false);
            }
        }

        private async void OnVersionTapped(object sender, ItemTappedEventArgs e)
        {
            var Item = e.Item as VersionInformationResponseViewModel;
            // Any other item type gives null here, and the tap is ignored before the indicator is
            // shown.
            if (Item == null)
            {
                return;
            }
            await SetLoadingVisibleAsync(true);
            try
            {
                var Client = new WebApiClient();
                // RowId picks the tapped version.
                var Request = Client.CreateDataRequest(App.CurrentUser.Token, new VersionInformationRequestViewModel() { Paltform = DeviceInfo.DevicePlatform, RowId = Item.RowId });
                var DataResponse = await Client.PostAsync<VersionInformationResponseViewModel>(ApiLocation.VersionInformationData, Request);
                if (!await CheckAuthorization(DataResponse, true))
                {
                    return;
                }
                if (DataResponse.StatusCode != HttpStatusCode.OK)
                {
                    await ShowMessage(DataResponse.Message);
                    return;
                }
                // The version number becomes the message title and its Content the body.
                await ShowMessage(DataResponse.Data.AppVersion, DataResponse.Data.Content);
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex, false);
                await ShowErrorMessage(ex);
            }
            finally
            {
                await SetLoadingVisibleAsync(false);
            }
        }
    }
}
