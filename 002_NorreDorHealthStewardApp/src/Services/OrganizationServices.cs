/*
 * Wraps the server calls that list hospitals and clinics, including the matched variants, and
 * fetches an organization's phone number. Each method creates a new WebApiClient and takes the
 * token straight from App.CurrentUser. The list methods return the DataResponse as is. GetPhone
 * unwraps the response and returns only the string.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Collections.Generic;
using System.Threading.Tasks;

using Newtonsoft.Json;

using DralaTix.Net;

using ViewModels = NorreDor.HealthStewardApp.ViewModels;

namespace NorreDor.HealthStewardApp.Services
{
    /// <summary>
    /// Stateless; every call reads App.CurrentUser at the moment it runs.
    /// </summary>
    public static class OrganizationServices
    {
        /// <summary>
        /// 取得醫院清單
        /// </summary>
        /// <returns></returns>
        public static async Task<DataResponse<List<HealthSteward.ViewModels.OrganizationHospitalViewModel>>> GetHospitalList()
        {
            WebApiClient client = new WebApiClient();

            // App.CurrentUser is dereferenced with no HasUserProfile check, so it must be non-null
            // before any method here is called, or user.Token throws.
            var user = App.CurrentUser;
            var APIResult = await client.PostAsync<List<HealthSteward.ViewModels.OrganizationHospitalViewModel>>(ApiLocation.GetHospitalList, client.CreateDataRequest(user.Token));

            return APIResult;
        }

        /// <summary>
        /// 取得媒合醫院清單
        /// </summary>
        /// <returns></returns>
        public static async Task<DataResponse<List<HealthSteward.ViewModels.OrganizationHospitalViewModel>>> GetMatchHospitalList()
        {
            WebApiClient client = new WebApiClient();

            var user = App.CurrentUser;
            var APIResult = await client.PostAsync<List<HealthSteward.ViewModels.OrganizationHospitalViewModel>>(ApiLocation.GetMatchHospitalList, client.CreateDataRequest(user.Token));

            return APIResult;
        }

        /// <summary>
        /// 取得診所清單
        /// </summary>
        /// <param name="ByHospitalCode"></param>
        /// <param name="ByPage"></param>
        /// <returns></returns>
        public static async Task<DataResponse<List<HealthSteward.ViewModels.CooperationOrganizationViewModel>>> GetClinicList(string ByHospitalCode, int ByPage)
        {
            WebApiClient client = new WebApiClient();

            var user = App.CurrentUser;
            // The hospital code and the page number are packed into a Tuple<string, int>, with the
            // code as Item1 and the page as Item2.
            var APIResult = await client.PostAsync<List<HealthSteward.ViewModels.CooperationOrganizationViewModel>>(ApiLocation.GetClinicList,
                client.CreateDataRequest<Tuple<string, int>>(user.Token,
                Tuple.Create<string, int>(ByHospitalCode, ByPage))
                );

            return APIResult;
        }

        /// <summary>
        /// 取得媒合診所清單
        /// </summary>
        /// <param name="ByHospitalCode"></param>
        /// <param name="ByPage"></param>
        /// <returns></returns>
        public static async Task<DataResponse<List<HealthSteward.ViewModels.CooperationOrganizationViewModel>>> GetMatchClinicList(string ByHospitalCode, int ByPage)
        {
            WebApiClient client = new WebApiClient();

            var user = App.CurrentUser;
            // Same payload as GetClinicList, but it posts to GetMatchClinicList.
            var APIResult = await client.PostAsync<List<HealthSteward.ViewModels.CooperationOrganizationViewModel>>(ApiLocation.GetMatchClinicList,
                client.CreateDataRequest<Tuple<string, int>>(user.Token,
                Tuple.Create<string, int>(ByHospitalCode, ByPage))
                );

            return APIResult;
        }

        /// <summary>
        /// 取得醫院/診所電話
        /// </summary>
        /// <returns></returns>
        public static async Task<string> GetPhone(string ByOrganizationCode)
        {
            WebApiClient client = new WebApiClient();

            var user = App.CurrentUser;
            var APIResult = await client.PostAsync<string>(ApiLocation.GetOrganizationPhone, client.CreateDataRequest<string>(user.Token, ByOrganizationCode));
            // Only an OK status gives back Data; any other status returns null. A null result can
            // therefore mean either a failed call or an OK response whose Data is null.
            if (APIResult.StatusCode == HttpStatusCode.OK)
            {
                return APIResult.Data;
            }

            return null;
        }

    }
}
