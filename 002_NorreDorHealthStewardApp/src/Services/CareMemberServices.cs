/*
 * Wraps the care-member web API calls the app makes. Each method builds a new WebApiClient and
 * reads the signed-in user's token from App.CurrentUser. It packs that token, plus an optional
 * payload, into a request with CreateDataRequest, awaits a POST to one ApiLocation endpoint, and
 * hands back the DataResponse. Apart from the two message strings at the end, nothing is kept
 * between calls, so the methods can run in any order. App.CurrentUser must be set first, or
 * reading its Token throws. Three calls turn an Unauthorized status into null; the rest return
 * such a response unchanged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthSteward;
using DralaTix.Net;
using Plugin.FilePicker;
using System.Net;
using NorreDor.HealthStewardApp.ViewModels;

namespace NorreDor.HealthStewardApp.Services
{
    /// <summary>
    /// Static, so callers need no setup; the only members every caller shares are the two public
    /// message strings, which any code can reassign.
    /// </summary>
    public static class CareMemberServices
    {
        #region 介面
        /// <summary>
        /// 體系照護會員-取得處理資料
        /// </summary>
        /// <returns></returns>
        public static async Task<DataResponse<AppCareMemberSaveViewModel>> GetModifyData()
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            // No payload is sent, so the token is the only thing the server has to work out whose
            // data to return.
            var request = api.CreateDataRequest(user.Token);
            var result = await api.PostAsync<AppCareMemberSaveViewModel>(ApiLocation.CareMemberModifyData, request);
            return result;
        }

        /// <summary>
        /// 體系照護會員-準備申請資料
        /// </summary>
        /// <returns></returns>
        public static async Task<DataResponse<ApplyCareMemberViewModel>> GetPrepareApplyData()
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var request = api.CreateDataRequest(user.Token);
            var result = await api.PostAsync<ApplyCareMemberViewModel>(ApiLocation.CareMemberPrepareApply, request);
            return result;
        }

        /// <summary>
        /// 體系照護會員-存儲申請資料
        /// </summary>
        /// <param name="ByViewModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse> SaveApplyData(ApplyCareMemberViewModel ByViewModel)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;

            // The whole view model travels as the payload next to the token; the response has no
            // data part, so the caller judges success from the response status alone.
            var request = api.CreateDataRequest(user.Token, ByViewModel);
            var result = await api.PostAsync(ApiLocation.CareMemberSaveApplyData, request);

            return result;
        }

        /// <summary>
        /// 體系照護會員-修改會員資料
        /// </summary>
        /// <param name="ByViewModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse> SaveModifyData(NorreDor.HealthSteward.ViewModels.CareMemberSaveViewModel ByViewModel)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var request = api.CreateDataRequest(user.Token, ByViewModel);
            var result = await api.PostAsync(ApiLocation.CareMemberSaveModifyData, request);

            return result;
        }

        /// <summary>
        /// Unlike the other save calls, this one expects a string back in the response data.
        /// </summary>
        public static async Task<DataResponse<string>> SaveJoinData(NorreDor.HealthSteward.ViewModels.CareMemberJoinViewModel ByModel)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var request = api.CreateDataRequest(user.Token, ByModel);
            var result = await api.PostAsync<string>(ApiLocation.CareMembeSaveJoinData, (DataRequest)request);

            return result;           
        }

        /// <summary>
        /// 體系照護會員-取消體系照護會員加入
        /// </summary>
        /// <returns></returns>
        public static async Task<DataResponse<bool>> CancelCareApply()
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var request = api.CreateDataRequest(user.Token);
            // The response data is a bool, so callers need to check both the call's status and
            // that value.
            var result = await api.PostAsync<bool>(ApiLocation.CareMembeCancel, request);
            return result;
        }

        /// <summary>
        /// 體系照護會員-確認進行會員媒合
        /// </summary>
        /// <returns></returns>
        public static async Task<DataResponse<bool>> ComfirmToMatch()
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var request = api.CreateDataRequest(user.Token);
            var result = await api.PostAsync<bool>(ApiLocation.ConfrimToMatch, request);
            return result;
        }

        /// <summary>
        /// 取得個管師照護會員列表
        /// </summary>
        /// <param name="ByModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse<List<NorreDor.HealthSteward.ViewModels.CareMemberListViewModel>>> GetCareMemberList(NorreDor.HealthSteward.ViewModels.MemberRequestViewModel ByModel)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var request = api.CreateDataRequest(user.Token, ByModel);
            // The catch only passes on any exception thrown by the post, so such failures reach
            // the caller as exceptions, not as a DataResponse.
            try
            {
                var response = await api.PostAsync<List<NorreDor.HealthSteward.ViewModels.CareMemberListViewModel>>(ApiLocation.CareMemberListData, (DataRequest)request);
                return response;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 取得個管師照護會員資訊
        /// </summary>
        /// <param name="ByModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse<NorreDor.HealthSteward.ViewModels.MemberReponseViewModel>> GetCareMemberInfo(NorreDor.HealthSteward.ViewModels.MemberRequestViewModel ByModel)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var request = api.CreateDataRequest(user.Token, ByModel);

            try
            {
                var response = await api.PostAsync<NorreDor.HealthSteward.ViewModels.MemberReponseViewModel>(ApiLocation.CareMemberInfo, (DataRequest)request);
                // An Unauthorized status becomes null here, so callers must test for null before
                // reading StatusCode or data; any other status, errors included, is returned as it
                // is.
                if (response.StatusCode == HttpStatusCode.Unauthorized)
                {
                    return null;
                }
                return response;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 取得體系照護會員電子簽章
        /// </summary>
        /// <param name="ByModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse<byte[]>> GetCareMemberSignOn(NorreDor.HealthSteward.ViewModels.MemberRequestViewModel ByModel)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var request = api.CreateDataRequest(user.Token, ByModel);

            try
            {
                // The signature arrives as raw bytes in the response data, and a 401 is mapped to
                // null just as in GetCareMemberInfo.
                var response = await api.PostAsync<byte[]>(ApiLocation.CareMembeSignatureData, (DataRequest)request);
                if (response.StatusCode == HttpStatusCode.Unauthorized)
                {
                    return null;
                }
                return response;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 更新體系照護會員電子簽章
        /// </summary>
        /// <param name="ByModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse> UpdateCareMemberSignature(NorreDor.HealthSteward.ViewModels.MemberRequestViewModel ByModel)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var request = api.CreateDataRequest(user.Token, ByModel);
            
            try
            {
                // Like the two lookups above, this returns null on Unauthorized, whereas
                // SaveApplyData and SaveModifyData hand the 401 response itself to the caller.
                var response = await api.PostAsync(ApiLocation.UploadSignature, (DataRequest)request);
                if (response.StatusCode == HttpStatusCode.Unauthorized)
                {
                    return null;
                }
                return response;
            }
            catch (Exception ex) 
            {
                throw ex;
            }
        }

        /// <summary>
        /// 檢查已經申請體系照護會員的身份證號
        /// </summary>
        /// <param name="ByIdNo"></param>
        /// <returns></returns>
        public static async Task<DataResponse<bool>> CheckApplyIdNo(string ByIdNo)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            // The explicit string type argument makes the ID number the whole payload; the bool
            // that comes back gives the server's answer for that number.
            var request = api.CreateDataRequest<string>(user.Token, ByIdNo);
            var result = await api.PostAsync<bool>(ApiLocation.CheckApplyIdNo, (DataRequest)request);
            return result;
        }

        public static async Task<DataResponse<List<EvrivexMemberListViewModel>>> GetEvrivexMemberList(NorreDor.HealthSteward.MemberCareValidateStatus ByStatus)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            // The status value is the only payload besides the token, so the list returned depends
            // on which status the caller passes.
            var request = api.CreateDataRequest(user.Token, ByStatus);
            var result = await api.PostAsync<List<EvrivexMemberListViewModel>>(ApiLocation.EvrivexMemberList, (DataRequest)request);
            return result;
        }

        public static async Task<DataResponse> UpdateAdministratorStatus(string ByRowId, NorreDor.HealthSteward.MemberCareValidateResultStatus ByStatus)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            // The row id and result status are packed into one Tuple to fit the single payload
            // slot: Item1 is the row id and Item2 the status, so swapping the arguments changes
            // what is sent.
            var request = api.CreateDataRequest(user.Token, Tuple.Create<string, NorreDor.HealthSteward.MemberCareValidateResultStatus>(ByRowId, ByStatus));
            var result = await api.PostAsync(ApiLocation.EvrivexUpdateAdministratorStatus, (DataRequest)request);
            return result;
        }
        #endregion

        /// <summary>
        /// User-facing message text; as a public static field it can be replaced at run time for
        /// every later reader.
        /// </summary>
        public static string ProgressDescription = "感謝您申請加入「體系照護會員」，若您為近期遷入本市，因需比對戶籍資料，故需花費約3個工作天的審核時間，敬請耐心等候。  申請成功將會以App推播方式通知，謝謝您！";
        /// <summary>
        /// Holds a {0} placeholder, so it needs string.Format with one argument before display, and
        /// any literal braces added later would need doubling; the \r\n pairs mark the line breaks.
        /// </summary>
        public static string CheckIfMatchDescription = "您向{0}申請加入體系照護會員，因該院有其它收案因素考量故無法讓您加入  \r\n系統可將您申請資料公告予其他醫療小管家合作醫療院所進行媒合，若媒合成功系統將會通知您，屆時會請您再次確認\r\n\r\n是否要透過系統進行媒合申請？";

    }
}
