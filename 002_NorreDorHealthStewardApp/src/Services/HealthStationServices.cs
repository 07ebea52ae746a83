/*
 * Static helpers that fetch health-station data from the web API: a filtered station list, one
 * station's detail, a patient-side detail and the list of areas. Each method builds its own
 * WebApiClient and uses the signed-in user's token, or an empty string when no profile exists. It
 * posts to one ApiLocation endpoint and hands the whole response to the calling page's
 * CheckAuthorization. When that check fails the method returns null instead of data, so callers
 * must handle null as well as an empty result.
 */
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DralaTix.Net;

namespace NorreDor.HealthStewardApp.Services
{
    public static class HealthStationServices
    {


        public static async Task<List<HealthStationItemResponseViewModel>> GetHealthStations(StandardPage ByPage, string ByArea, HealthStationServiceItem ByServiceItem, int? WeekOfYear)
        {
            WebApiClient WebApiClient = new WebApiClient();
            // The token stays empty rather than null when there is no profile, and App.CurrentUser
            // is only read after HasUserProfile confirms one exists.
            string Token = string.Empty;
            if (App.HasUserProfile)
                Token = App.CurrentUser.Token;
            HealthStationItemsRequestViewModel Parameter = new HealthStationItemsRequestViewModel();
            Parameter.Area = ByArea;
            Parameter.ServiceItem = ByServiceItem;
            // WeekOfYear is copied only when supplied; otherwise the property keeps whatever the
            // new view model starts with.
            if (WeekOfYear != null)
            {
                Parameter.WeekOfYear = WeekOfYear;
            }
            var Request = WebApiClient.CreateDataRequest(Token, Parameter);
            var DataResponse = await WebApiClient.PostAsync<List<HealthStationItemResponseViewModel>>(ApiLocation.HealthStationList, Request);
            // DataResponse.Data is read only after the page's check passes; a false result ends
            // the call with null.
            if (!await ByPage.CheckAuthorization(DataResponse))
                return null;
            return DataResponse.Data;
        }

        public static async Task<HealthStationDataViewModel> GetHealthStationData(StandardPage ByPage,string ByRowId)
        {
            WebApiClient WebApiClient = new WebApiClient();
            string Token = string.Empty;
            if (App.HasUserProfile)
                Token = App.CurrentUser.Token;
            // The row id string itself is the request payload, not wrapped in a view model.
            var Request = WebApiClient.CreateDataRequest(Token, ByRowId);
            var DataResponse = await WebApiClient.PostAsync<HealthStationDataViewModel>(ApiLocation.HealthStationDetail, Request);
            if (!await ByPage.CheckAuthorization(DataResponse))
                return null;
            return DataResponse.Data;
        }

        public static async Task<HealthStationDataViewModel> GetPatientHealthStationData(StandardPage ByPage, string ByRowId)
        {
            WebApiClient WebApiClient = new WebApiClient();
            string Token = string.Empty;
            if (App.HasUserProfile)
                Token = App.CurrentUser.Token;
            var Request = WebApiClient.CreateDataRequest(Token, ByRowId);
            // Same steps as GetHealthStationData with a different endpoint, so both return the
            // same view model type.
            var DataResponse = await WebApiClient.PostAsync<HealthStationDataViewModel>(ApiLocation.PatientHealthStationDetail, Request);
            if (!await ByPage.CheckAuthorization(DataResponse))
                return null;
            return DataResponse.Data;
        }


        public static async Task<List<string>> GetAreaList(StandardPage ByPage)
        {
            WebApiClient WebApiClient = new WebApiClient();
            string Token = string.Empty;
            if (App.HasUserProfile)
                Token = App.CurrentUser.Token;
            // Only the token is sent, because the area list takes no filter.
            var Request = WebApiClient.CreateDataRequest(Token);
            var DataResponse = await WebApiClient.PostAsync<List<string>>(ApiLocation.HealthStationArea, Request);
            if (!await ByPage.CheckAuthorization(DataResponse))
                return null;
            return DataResponse.Data;
        }

    }
}
