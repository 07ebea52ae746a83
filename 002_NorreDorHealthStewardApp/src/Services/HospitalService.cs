/*
 * Static wrappers over hospital-side web API calls: the hospital main board, reminder lists (plain
 * and grouped with people), reminder state updates, reminder detail, handling history and a phrase
 * master list. Each call creates its own WebApiClient and signs the request with
 * App.CurrentUser.Token. A signed-in user is therefore a precondition, since there is no
 * HasUserProfile check here and a null CurrentUser throws before any request is built. Methods
 * return the whole DataResponse so callers can read the status themselves, and exceptions from
 * PostAsync are passed on to the caller by the catch blocks.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.ViewModels;
using DralaTix.Net;

namespace NorreDor.HealthStewardApp.Services
{
    public static class HospitalService
    {
        /// <summary>
        /// Sends a token-only request and returns the response as received; status handling is left
        /// to the caller.
        /// </summary>
        public static async Task<DataResponse<HospitalIndexResponeViewModel>> GetIndexData()
        {
            var Client = new WebApiClient();
            var CurrentUser = App.CurrentUser;
            DataRequest Request = Client.CreateDataRequest(CurrentUser.Token);
            try
            {
                var Response = await Client.PostAsync<HospitalIndexResponeViewModel>(ApiLocation.HospitalMainBoard, Request);
                return Response;
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        /// <summary>
        /// ByModel is the filter sent with the token; the raw DataResponse comes back, so the
        /// caller checks its status before using Data.
        /// </summary>
        public static async Task<DataResponse<List<HealthReminderViewModel>>> GetReminderListData(HealthReminderRequestViewModel ByModel)
        {
            var Client = new WebApiClient();
            var CurrentUser = App.CurrentUser;
            DataRequest<HealthReminderRequestViewModel> Request = Client.CreateDataRequest<HealthReminderRequestViewModel>(CurrentUser.Token, ByModel);
            try
            {
                var Response = await Client.PostAsync<List<HealthReminderViewModel>>(ApiLocation.ReminderList, Request);
                return Response;
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Takes the same request model as GetReminderListData but posts to the patient-list
        /// endpoint, and the result is typed as an IList of people entries.
        /// </summary>
        public static async Task<DataResponse<IList<HealthReminderPeopleViewModel>>> GetReminderListDataWithPeople(HealthReminderRequestViewModel RequestData)
        {
            var Client = new WebApiClient();
            var CurrentUser = App.CurrentUser;
            DataRequest<HealthReminderRequestViewModel> Request = Client.CreateDataRequest<HealthReminderRequestViewModel>(CurrentUser.Token, RequestData);
            try
            {
                var Response = await Client.PostAsync<IList<HealthReminderPeopleViewModel>>(ApiLocation.ReminderPatientList, Request);
                return Response;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Has no try block and returns the untyped DataResponse, so the status code is what tells
        /// the caller whether the state update went through.
        /// </summary>
        public static async Task<DataResponse> UpadteReminderData(HealthReminderUpdateViewModel ByModel)
        {
            var Client = new WebApiClient();
            var CurrentUser = App.CurrentUser;
            DataRequest<HealthReminderUpdateViewModel> Request = Client.CreateDataRequest<HealthReminderUpdateViewModel>(CurrentUser.Token, ByModel);
            return await Client.PostAsync(ApiLocation.UpdateReminderState, Request);
        }
        public static async Task<DataResponse<List<HealthReminderDetailViewModel>>> GetReminderDetailData(HealthReminderRequestViewModel ByModel)
        {
            var Client = new WebApiClient();
            var CurrentUser = App.CurrentUser;
            DataRequest<HealthReminderRequestViewModel> Request = Client.CreateDataRequest<HealthReminderRequestViewModel>(CurrentUser.Token, ByModel);
            try
            {
                var Response = await Client.PostAsync<List<HealthReminderDetailViewModel>>(ApiLocation.ReminderPatientDetail, Request);
                // In this method an Unauthorized status becomes a null return, while any other
                // status, success or not, comes back as the response. Callers must null-check
                // before reading StatusCode.
                if (Response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    return null;
                }
                return Response;
            }
            catch
            {
                throw;
            }
        }


        public static async Task<DataResponse<List<ReminderHandleRecordViewModel>>> GetReminderHandleHistory(HealthReminderRequestViewModel ByModel)
        {
            var Client = new WebApiClient();
            var CurrentUser = App.CurrentUser;
            DataRequest<HealthReminderRequestViewModel> Request = Client.CreateDataRequest<HealthReminderRequestViewModel>(CurrentUser.Token, ByModel);
            try
            {
                var Response = await Client.PostAsync<List<ReminderHandleRecordViewModel>>(ApiLocation.ReminderHistoryData, Request);
                return Response;
            }
            catch
            {
                throw;
            }
        }




        /// <summary>
        /// Uses the same request model as GetReminderHandleHistory but returns one record from the
        /// last-history endpoint rather than a list.
        /// </summary>
        public static async Task<DataResponse<ReminderHandleRecordViewModel>> GetReminderLastHandleHistory(HealthReminderRequestViewModel ByModel)
        {
            var Client = new WebApiClient();
            var CurrentUser = App.CurrentUser;
            DataRequest<HealthReminderRequestViewModel> Request = Client.CreateDataRequest<HealthReminderRequestViewModel>(CurrentUser.Token, ByModel);
            try
            {
                var Response = await Client.PostAsync<ReminderHandleRecordViewModel>(ApiLocation.ReminderLastHistoryData, Request);
                return Response;
            }
            catch
            {
                throw;
            }
        }




        /// <summary>
        /// Sends a token-only request; the phrases arrive as a list of strings inside the
        /// DataResponse.
        /// </summary>
        public static async Task<DataResponse<List<string>>> GetBascPhraseMaster()
        {
            var Client = new WebApiClient();
            var CurrentUser = App.CurrentUser;
            DataRequest Request = Client.CreateDataRequest(CurrentUser.Token);
            return await Client.PostAsync<List<string>>(ApiLocation.BascPhraseMaster, Request);
        }


    }
}
