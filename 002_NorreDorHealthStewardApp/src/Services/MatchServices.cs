/*
 * Wraps the server-side matching calls between members and care organizations. Each async method
 * reads the current token from Globals, builds a new WebApiClient, packs the token (plus any
 * argument) into a DataRequest with CreateDataRequest, and posts it to a fixed ApiLocation
 * endpoint. The DataResponse comes back to the caller unchanged. Nothing is shared between calls
 * except the token source, so the methods need no particular call order. IsMatchedOrNeedMatched is
 * a purely local check that sends no request.
 */
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DralaTix.Net;

namespace NorreDor.HealthStewardApp.Services
{
    public static class MatchServices
    {
        /// <summary>
        /// 取得會員綁定類別列表
        /// </summary>
        /// <param name="ByRequest"></param>
        /// <returns></returns>
        public static async Task<DataResponse<MatchMemberListResponseViewModel>> GetMatchMemberList(INotMatchedListRequestViewModel ByRequest)
        {
            // The token is read fresh on each call, so a token replaced between calls is used by
            // the next request.
            string _Token = Globals.GetToken();
            // A new client is made per call and dropped afterwards; no client state carries over
            // between requests.
            WebApiClient _WebApiClient = new WebApiClient();
            // The filter object and the token travel together in one request body.
            DataRequest<INotMatchedListRequestViewModel> _DataRequest = _WebApiClient.CreateDataRequest(_Token, ByRequest);
            return await _WebApiClient.PostAsync<MatchMemberListResponseViewModel>(ApiLocation.MatchMemberList, _DataRequest);
        }

        /// <summary>
        /// 取得會員明細
        /// </summary>
        /// <param name="ByRowId"></param>
        /// <returns></returns>
        public static async Task<DataResponse<MatchMemberResponseViewModel>> GetMatchMember(String ByRowId)
        {
            string _Token = Globals.GetToken();
            WebApiClient _WebApiClient = new WebApiClient();
            // The row id string itself is the payload; an empty or null id is passed to the server
            // as is.
            DataRequest<string> _DataRequest = _WebApiClient.CreateDataRequest(_Token, ByRowId);
            return await _WebApiClient.PostAsync<MatchMemberResponseViewModel>(ApiLocation.GetMatchMember, _DataRequest);
        }

        /// <summary>
        /// 取得機構列表
        /// </summary>
        /// <returns></returns>
        public static async Task<DataResponse<List<OrganizationHospitalViewModel>>> GetOrganizationList()
        {
            string _Token = Globals.GetToken();
            WebApiClient _WebApiClient = new WebApiClient();
            // This overload carries only the token, since the organization list takes no filter.
            DataRequest _DataRequest = _WebApiClient.CreateDataRequest(_Token);
            return await _WebApiClient.PostAsync<List<OrganizationHospitalViewModel>>(ApiLocation.MatchOrganizationList, _DataRequest);
        }

        /// <summary>
        /// 進行會員關懷綁定
        /// </summary>
        /// <param name="ByRowId"></param>
        /// <returns></returns>
        public static async Task<DataResponse> DoMatchMember(String ByRowId)
        {
            string _Token = Globals.GetToken();
            WebApiClient _WebApiClient = new WebApiClient();
            DataRequest<string> _DataRequest = _WebApiClient.CreateDataRequest(_Token, ByRowId);
            // The non-generic PostAsync returns a DataResponse with no typed data, so callers can
            // only check the outcome.
            return await _WebApiClient.PostAsync(ApiLocation.DoMatchMember, _DataRequest);
        }

        /// <summary>
        /// 呼叫關懷機構配置會員
        /// </summary>
        /// <param name="ByRequest"></param>
        /// <returns></returns>
        public static async Task<DataResponse> DoMatchOrganization(IMatchOrganizationRequestViewModel ByRequest)
        {
            string _Token = Globals.GetToken();
            WebApiClient _WebApiClient = new WebApiClient();
            DataRequest<IMatchOrganizationRequestViewModel> _DataRequest = _WebApiClient.CreateDataRequest(_Token, ByRequest);
            // Like DoMatchMember, only the success or failure of the response matters here.
            return await _WebApiClient.PostAsync(ApiLocation.DoMatchOrganization, _DataRequest);
        }

        /// <summary>
        /// 呼叫機構取消會員配置
        /// </summary>
        /// <param name="ByRowId"></param>
        /// <returns></returns>
        public static async Task<DataResponse<bool>> CancelMatchMember(String ByRowId)
        {
            string _Token = Globals.GetToken();
            WebApiClient _WebApiClient = new WebApiClient();
            DataRequest<string> _DataRequest = _WebApiClient.CreateDataRequest(_Token, ByRowId);
            // Unlike the other two actions, cancelling returns a typed bool payload alongside the
            // response.
            return await _WebApiClient.PostAsync<bool>(ApiLocation.CancelMatchMember, _DataRequest);
        }


        /// <summary>
        /// 取得會員所在行政區域列表
        /// </summary>
        /// <returns></returns>
        public static async Task<DataResponse<List<string>>> GetAreaList()
        {
            string _Token = Globals.GetToken();
            WebApiClient _WebApiClient = new WebApiClient();
            DataRequest _DataRequest = _WebApiClient.CreateDataRequest(_Token);
            // Same token-only request as GetOrganizationList, but the server returns plain area
            // names as strings.
            return await _WebApiClient.PostAsync<List<string>>(ApiLocation.MatchAreaList, _DataRequest);
        }

        /// <summary>
        /// 取得會員是否已綁定關懷機構或須綁定關懷機構
        /// </summary>
        /// <param name="ByOldHospitalCode"></param>
        /// <param name="ByMemberCareApplyStatus"></param>
        /// <returns></returns>
        public static bool IsMatchedOrNeedMatched(String ByOldHospitalCode, MemberCareApplyStatus? ByMemberCareApplyStatus)
        {

            // True if an old hospital code is present or the status is one of three values. For
            // example, an empty code with Pending gives true, while a null code with a null status
            // gives false, because a null status never equals an enum value. Any status outside
            // those three also gives false when the code is empty.
            if (!string.IsNullOrEmpty(ByOldHospitalCode)
                || ByMemberCareApplyStatus == MemberCareApplyStatus.Pending //  -- 申請審核中
                || ByMemberCareApplyStatus == MemberCareApplyStatus.Resubmit //  -- 重新申請
                || ByMemberCareApplyStatus == MemberCareApplyStatus.Approved) //  -- 申請成功
            {
                return true;
            }

            return false;
        }
    }
}
