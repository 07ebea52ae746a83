/*
 * Wraps the care circle endpoints. These cover reminders, the people the user follows and those
 * following the user, their measurements and account details, removing either kind of link, role
 * authorization, adding a followed person, and the user's own follow QR code. Each call builds a
 * new WebApiClient, sends App.CurrentUser's token with that endpoint's payload, and returns the
 * DataResponse as received, leaving status checks to the caller. Payloads differ in shape:
 * nothing, a bare string id or code, a long, or a request view model. ToMeasureViewModel is the
 * one method that makes no server call.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.ViewModels;
using DralaTix.Net;

namespace NorreDor.HealthStewardApp.Services
{
    /// <summary>
    /// Care circle (relatives who follow each other) calls: each builds its own WebApiClient,
    /// sends the current user's token and returns the raw DataResponse.
    /// </summary>
    public static class CareCircleServices
    {
        /// <summary>
        /// 關懷圈提醒列表
        /// </summary>
        /// <returns></returns>
        public static async Task<DataResponse<List<CareCircleReminderViewModel>>> GetCareCircleReminderList()
        {
            // A new client is created per call. With no current user, reading Token throws before
            // anything is sent.
            var api = new WebApiClient();
            var user = App.CurrentUser;
            // The token is the only input, so the list returned depends only on who is signed in.
            var request = api.CreateDataRequest(user.Token);
            var result = await api.PostAsync<List<CareCircleReminderViewModel>>(ApiLocation.CareCircleReminder, request);
            return result;
        }

        /// <summary>
        /// 關懷圈提醒明細
        /// </summary>
        /// <param name="ByBodyRowId"></param>
        /// <returns></returns>
        public static async Task<DataResponse<CareCircleReminderDetailViewModel>> GetCareCircleReminderDetailData(long ByBodyRowId)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            // The reminder body id is a long, so the payload type is inferred as long here, unlike
            // the string ids elsewhere in this class.
            var request = api.CreateDataRequest(user.Token, ByBodyRowId);
            var result = await api.PostAsync<CareCircleReminderDetailViewModel>(ApiLocation.CareCircleReminderDetail, request);
            return result;
        }

        /// <summary>
        /// 關懷圈列表(我關注的親友)
        /// </summary>
        /// <returns></returns>
        public static async Task<DataResponse<List<CareCircleMasterViewModel>>> GetCareCircleMasterData()
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var request = api.CreateDataRequest(user.Token);
            // Both directions, followed and following, come back as the same
            // CareCircleMasterViewModel list and are told apart only by the endpoint called.
            var result = await api.PostAsync<List<CareCircleMasterViewModel>>(ApiLocation.CareCircleTracedData, request);
            return result;
        }

        /// <summary>
        /// 關我之民眾列表(關注我的人)
        /// </summary>
        /// <returns></returns>
        public static async Task<DataResponse<List<CareCircleMasterViewModel>>> GetTraceMeCareCircleData()
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var request = api.CreateDataRequest(user.Token);
            var result = await api.PostAsync<List<CareCircleMasterViewModel>>(ApiLocation.CareCircleTraceMeCareCircleData, request);
            return result;
        }

        /// <summary>
        /// 關我之民眾資訊
        /// </summary>
        /// <param name="ByRowId"></param>
        /// <returns></returns>
        public static async Task<DataResponse<CareCircleMasterResponseViewModel>> GetCareCircleMasterByRowId(string ByRowId)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            // The row id is sent bare, with string fixed as the type argument.
            var request = api.CreateDataRequest<string>(user.Token, ByRowId);
            var result = await api.PostAsync<CareCircleMasterResponseViewModel>(ApiLocation.CareCircleDataByRowId, request);
            return result;
        }

        /// <summary>
        /// 關懷圈量測數據(分頁)
        /// </summary>
        /// <param name="ByViewModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse<List<CareCircleMeasureResponseViewModel>>> GetCareCircleMeasureData(CareCircleMeasureRequestViewModel ByViewModel)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            // Paging travels inside the request view model; this method adds nothing to it.
            var request = api.CreateDataRequest(user.Token, ByViewModel);
            var result = await api.PostAsync<List<CareCircleMeasureResponseViewModel>>(ApiLocation.CareCircleMeasureData, request);
            return result;
        }

        /// <summary>
        /// 關懷圈最近一筆量測數據
        /// </summary>
        /// <param name="ByAccountRowId"></param>
        /// <returns></returns>
        public static async Task<DataResponse<List<CareCircleMeasureResponseViewModel>>> GetCareCircleMeasureRecentData(string ByAccountRowId)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var request = api.CreateDataRequest<string>(user.Token, ByAccountRowId);
            // Returns the same element type as the paged call, so either result can go through
            // ToMeasureViewModel.
            var result = await api.PostAsync<List<CareCircleMeasureResponseViewModel>>(ApiLocation.CareCircleMeasureRecentData, request);
            return result;
        }

        /// <summary>
        /// 查詢有使用APP的民眾(親友的個人資訊)
        /// </summary>
        /// <param name="ByAccountRowId"></param>
        /// <returns></returns>
        public static async Task<DataResponse<MemberViewModel>> GetAccountInfoByRowid(string ByAccountRowId)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var request = api.CreateDataRequest<string>(user.Token, ByAccountRowId);
            // The account row id is the whole payload, and the member data comes back in Data.
            var result = await api.PostAsync<MemberViewModel>(ApiLocation.CareCircleGetAccountConversMemberInfo, request);
            return result;
        }

        /// <summary>
        /// 移除關懷的人
        /// </summary>
        /// <param name="ByTracedAccountRowId"></param>
        /// <returns>Data 為異動筆數</returns>
        public static async Task<DataResponse<int>> RemoveTraceAccount(string ByTracedAccountRowId)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var request = api.CreateDataRequest<string>(user.Token, ByTracedAccountRowId);
            // Only the followed person's account row id is sent. The other side of the link is
            // known only through the token.
            var result = await api.PostAsync<int>(ApiLocation.CareCircleRemoveTraceAccount, request);
            return result;
        }

        /// <summary>
        /// 移除關注我的人
        /// </summary>
        /// <param name="ByAccountRowId"></param>
        /// <returns>Data 為異動筆數</returns>
        public static async Task<DataResponse<int>> RemoveTraceMeAccount(string ByAccountRowId)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var request = api.CreateDataRequest<string>(user.Token, ByAccountRowId);
            // The reverse of the call above: here the row id is the account of someone following
            // the user.
            var result = await api.PostAsync<int>(ApiLocation.CareCircleRemoveTraceMeAccount, request);
            return result;
        }

        /// <summary>
        /// 儲存關懷角色授權
        /// </summary>
        /// <param name="ByViewModel"></param>
        /// <returns>Data 為異動筆數</returns>
        public static async Task<DataResponse<int>> SaveAuthorization(CareCircleSaveAuthorizationRequestViewModel ByViewModel)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            // The authorization choices go whole in the request view model. Data is a changed-row
            // count, as with the two removals.
            var request = api.CreateDataRequest(user.Token, ByViewModel);
            var result = await api.PostAsync<int>(ApiLocation.CareCircleSaveAuthorization, request);
            return result;
        }

        /// <summary>
        /// 依據認證碼(關注碼)查詢民眾資訊
        /// </summary>
        /// <param name="ByCode"></param>
        /// <returns>Data 為關注碼主人的資訊，RowId 是其帳號</returns>
        public static async Task<DataResponse<MemberViewModel>> GetMemberInfoByAuthenticationCode(string ByCode)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            // The code string is sent as it is, with no trimming or format check on this side.
            var request = api.CreateDataRequest<string>(user.Token, ByCode);
            var result = await api.PostAsync<MemberViewModel>(ApiLocation.CareCircleGetMemberInfoByAuthenticationCode, request);
            return result;
        }

        /// <summary>
        /// 新增關懷民眾
        /// </summary>
        /// <param name="ByViewModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse<CareCircleMasterAddResponseViewModel>> AddTraceAccount(CareCircleMasterAddRequestViewModel ByViewModel)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var request = api.CreateDataRequest(user.Token, ByViewModel);
            // Adding takes a request view model and returns a response view model, not a count
            // like the removal and authorization calls.
            var result = await api.PostAsync<CareCircleMasterAddResponseViewModel>(ApiLocation.CareCircleAddTraceAccount, request);
            return result;
        }

        /// <summary>
        /// 關懷QRCode(關注碼)
        /// </summary>
        /// <returns>Item1 是關注碼，Item2 是到期時間</returns>
        public static async Task<DataResponse<Tuple<string, DateTime>>> GetQRCode()
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            // Unlike AccountServices.GetQRCode, no current code is sent; only the token goes.
            var request = api.CreateDataRequest(user.Token);
            var result = await api.PostAsync<Tuple<string, DateTime>>(ApiLocation.CareCircleQRCode, request);
            return result;
        }

        /// <summary>
        /// The measurements as view models with their icons; the conversion is MemberServices'
        /// extension, so a null list gives null.
        /// </summary>
        public static List<CareCircleMeasureViewModel> ToMeasureViewModel(List<CareCircleMeasureResponseViewModel> ByModel)
        {
            // A pass-through, so the measurement conversion lives in one place, and any change
            // made there also changes what this returns.
            return MemberServices.ToMeasureViewModel(ByModel);
        }
    }
}
