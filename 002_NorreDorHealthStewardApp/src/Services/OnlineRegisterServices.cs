/*
 * Wraps the online-registration endpoints of the server. A booking runs through the following
 * calls: institutions, then divisions for one institution by row id, then clinic info for a
 * division, then a slot check, then the registration itself, with GetBasicData standing alone.
 * Each method creates a new WebApiClient and takes the token from App.CurrentUser when a profile
 * exists, otherwise an empty string. Most methods return the DataResponse untouched.
 * GetMedicalInstitutionList instead passes the response through the page's authorization check and
 * returns only its Data.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

using Newtonsoft.Json;

using DralaTix.Net;
using DralaTix.Barcode;

namespace NorreDor.HealthStewardApp.Services
{
    /// <summary>
    /// Stateless; the only input besides the arguments is the current user on App.
    /// </summary>
    public static class OnlineRegisterServices
    {
        /// <summary>
        /// 取得醫療院所的清單
        /// </summary>
        /// <returns></returns>
        public static async Task<List<ViewModels.RegisterMedicalInstitutionViewModel>> GetMedicalInstitutionList(StandardPage ByPage)
        {
            WebApiClient client = new WebApiClient();

            string Token = string.Empty;
            if (App.HasUserProfile)
            {
                Token = App.CurrentUser.Token;
            }

            var DataResponse = await client.PostAsync<List<ViewModels.RegisterMedicalInstitutionViewModel>>(ApiLocation.MedicalInstitutionList,
                client.CreateDataRequest(Token)
                );

            // When CheckAuthorization on the page reports false, null is returned instead of data,
            // so callers must handle null as well as a list.
            if (!await ByPage.CheckAuthorization(DataResponse, true))
            {
                return null;
            }

            // Only Data is returned, so the status of the response does not reach the caller,
            // unlike the other methods of this class.
            return DataResponse.Data;
        }

        /// <summary>
        /// 取得科別清單
        /// </summary>
        /// <param name="ByRowId"></param>
        /// <returns></returns>
        public static async Task<DataResponse<List<HealthSteward.ViewModels.RegisterDivisionResponseViewModel>>> GetDivisionList(string ByRowId)
        {
            WebApiClient client = new WebApiClient();

            string Token = string.Empty;
            if (App.HasUserProfile)
            {
                Token = App.CurrentUser.Token;
            }

            // The institution row id is sent as a bare string payload.
            var APIResult = await client.PostAsync<List<HealthSteward.ViewModels.RegisterDivisionResponseViewModel>>(ApiLocation.DivisionList,
                client.CreateDataRequest<string>(Token,
                ByRowId)
                );

            return APIResult;
        }

        /// <summary>
        /// 取得門診資訊
        /// </summary>
        /// <param name="ByViewModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse<List<HealthSteward.ViewModels.RegisterClinicInfoResponseViewModel>>> GetClinicInfoList(ViewModels.OnlineRegisterViewModel ByViewModel)
        {
            WebApiClient client = new WebApiClient();

            string Token = string.Empty;
            if (App.HasUserProfile)
            {
                Token = App.CurrentUser.Token;
            }

            // Only RowId and DivisionCode are copied from the view model; no other field of
            // ByViewModel is sent.
            var APIResult = await client.PostAsync<List<HealthSteward.ViewModels.RegisterClinicInfoResponseViewModel>>(ApiLocation.ClinicInfoList,
                client.CreateDataRequest<HealthSteward.ViewModels.RegisterClinicInfoRequestViewModel>(Token,
                new HealthSteward.ViewModels.RegisterClinicInfoRequestViewModel()
                {
                    RowId = ByViewModel.RowId,
                    DivisionCode = ByViewModel.DivisionCode
                })
                );

            return APIResult;
        }

        /// <summary>
        /// 確認特定時段額滿
        /// </summary>
        /// <param name="ByViewModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse<Tuple<bool, string>>> CheckClinicStatus(ViewModels.OnlineRegisterViewModel ByViewModel)
        {
            WebApiClient client = new WebApiClient();

            string Token = string.Empty;
            if (App.HasUserProfile)
            {
                Token = App.CurrentUser.Token;
            }

            // RowId, ClinicCode, ClinicDate and TimeSlot together name one slot; in the Tuple
            // response, Item1 is a bool and Item2 a string.
            var APIResult = await client.PostAsync<Tuple<bool, string>>(ApiLocation.CheckClinicStatus,
                client.CreateDataRequest<HealthSteward.ViewModels.RegisterClinicStatusRequestViewModel>(Token,
                new HealthSteward.ViewModels.RegisterClinicStatusRequestViewModel()
                {
                    RowId = ByViewModel.RowId,
                    ClinicCode = ByViewModel.ClinicCode,
                    ClinicDate = ByViewModel.ClinicDate,
                    TimeSlot = ByViewModel.TimeSlot
                })
                );

            return APIResult;
        }

        /// <summary>
        /// 醫療預約(線上掛號)
        /// </summary>
        /// <param name="ByViewModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse<Tuple<HealthSteward.OnlineRegisterStatus, HealthSteward.ViewModels.OnlineRegisterResponseViewModel>>> Register(ViewModels.OnlineRegisterViewModel ByViewModel)
        {
            WebApiClient client = new WebApiClient();

            string Token = string.Empty;
            if (App.HasUserProfile)
            {
                Token = App.CurrentUser.Token;
            }

            var request = new HealthSteward.ViewModels.OnlineRegisterRequestViewModel();
            // The request is filled from ByViewModel through CopyFromObject, rather than field by
            // field as in the methods above.
            request.CopyFromObject(ByViewModel);

            // The response pairs an OnlineRegisterStatus in Item1 with an
            // OnlineRegisterResponseViewModel in Item2.
            var APIResult = await client.PostAsync<Tuple<HealthSteward.OnlineRegisterStatus, HealthSteward.ViewModels.OnlineRegisterResponseViewModel>>(ApiLocation.OnlineRegister,
                client.CreateDataRequest<HealthSteward.ViewModels.OnlineRegisterRequestViewModel>(Token,
                request)
                );

            return APIResult;
        }

        /// <summary>
        /// 基礎資訊
        /// </summary>
        /// <returns></returns>
        public static async Task<DataResponse<HealthSteward.ViewModels.BasicDataResponseViewModel>> GetBasicData()
        {
            WebApiClient client = new WebApiClient();

            string Token = string.Empty;
            if (App.HasUserProfile)
            {
                Token = App.CurrentUser.Token;
            }

            // Posts the token alone, with no payload.
            var APIResult = await client.PostAsync<HealthSteward.ViewModels.BasicDataResponseViewModel>(ApiLocation.OnlineRegisterBasicData,
                client.CreateDataRequest(Token)
                );

            return APIResult;
        }



    }

}
