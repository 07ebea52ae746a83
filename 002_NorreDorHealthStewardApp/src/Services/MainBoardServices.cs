/*
 * Fetches and saves the main board for the signed-in user, and fetches a second main board that
 * also works without a profile. GetData and SaveReorder return null at once when
 * App.HasUserProfile is false, so callers must null-check before reading the response.
 * GetZalmetraMainBoardData falls back to an empty token instead. Each method builds its own
 * WebApiClient and returns the raw DataResponse.
 */
using System;
using System.Net.Http;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.ViewModels;
using DralaTix.Net;
using NorreDor.HealthStewardApp;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace NorreDor.HealthStewardApp.Services
{
    public static class MainBoardServices
    {
        public static async Task<DataResponse<MainBoardResponseViewModel>> GetData(Xamarin.Essentials.Location ByLocation, string ByCountry)
        {
            if (App.HasUserProfile == false)
                return null;
            var Client = new WebApiClient();
            WeatherAirRequestViewModel ViewModel = new WeatherAirRequestViewModel();
            // The local device time from DateTime.Now, not UTC, is sent with the country. A null
            // location leaves latitude and longitude as the new view model sets them.
            ViewModel.CurrentDateTime = DateTime.Now;
            ViewModel.Country = ByCountry;
            if (ByLocation != null)
            {
                ViewModel.Latitude = ByLocation.Latitude;
                ViewModel.Longitude = ByLocation.Longitude;
            }
            var CurrentUser = App.CurrentUser;
            DataRequest<WeatherAirRequestViewModel> Request = Client.CreateDataRequest<WeatherAirRequestViewModel>(CurrentUser.Token, ViewModel);
            return await Client.PostAsync<MainBoardResponseViewModel>(ApiLocation.MainBoard, Request);
        }

        /// <summary>
        /// The blocks are sent in the list's own order; nothing is sorted or checked here.
        /// </summary>
        public static async Task<DataResponse>SaveReorder(List<MainBoardBlockViewModel> ByList)
        {
            if (App.HasUserProfile == false)
                return null;
            var Client = new WebApiClient();
            var CurrentUser = App.CurrentUser;
            DataRequest<List<MainBoardBlockViewModel>> Request = Client.CreateDataRequest<List<MainBoardBlockViewModel>>(CurrentUser.Token, ByList);
            return await Client.PostAsync(ApiLocation.MainBoardSave, Request);
        }

        public static async Task<DataResponse<EvrivexMainBoardResponseViewModel>> GetZalmetraMainBoardData()
        {
            var Client = new WebApiClient();
            var Token = string.Empty;
            // Without a profile the request still goes out, with an empty token, rather than being
            // skipped.
            if(App.HasUserProfile)
            {
                Token = App.CurrentUser.Token;
            }
            var Request = Client.CreateDataRequest(Token);
            return await Client.PostAsync<EvrivexMainBoardResponseViewModel>(ApiLocation.EvrivexMainBoard, Request);
        }
    }



}
