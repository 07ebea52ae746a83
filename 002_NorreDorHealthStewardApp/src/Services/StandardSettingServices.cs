/*
 * Serves the standard value (標準值設定) screens: it loads the daily reminder rules and one member's
 * settings, and adds, switches on or off, or removes standard items. No method here checks the
 * status or message of the response, so the calling page decides what a failure means. No client
 * or state is kept between calls.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using NorreDor.HealthSteward.ViewModels;
using DralaTix.Net;

namespace NorreDor.HealthStewardApp.Services
{
    /// <summary>
    /// Personal standard value (標準值設定) calls: each builds its own WebApiClient, sends the
    /// current user's token and returns the raw DataResponse.
    /// </summary>
    public static class StandardSettingServices
    {
        /// <summary>
        /// 標準值設定 - 取得每日提醒活動量的行為規則
        /// </summary>
        /// <returns></returns>
        public static async Task<DataResponse<List<ExamineNoticeRuleMasterResponseViewModel>>> GetDayNoticeRuleItemData()
        {
            var api = new WebApiClient();
            // App.CurrentUser is read on each call, so a user must be signed in first. If the user
            // changes between calls, the next call sends the new user's token.
            var user = App.CurrentUser;
            // Only the token goes with this request; no payload is attached.
            var request = api.CreateDataRequest(user.Token);
            // The generic PostAsync gives a typed Data list. The save calls below use the
            // non-generic form, which returns a DataResponse with no typed payload.
            var result = await api.PostAsync<List<ExamineNoticeRuleMasterResponseViewModel>>(ApiLocation.DayNoticeRuleItem, request);
            return result;
        }

        /// <summary>
        /// 標準值設定 - 民眾的檢測新增儲存
        /// </summary>
        /// <param name="ByViewModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse> AddMemberStandardSettingItem(StandardSettingAddRequestViewModel ByViewModel)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            // The view model travels as the request payload next to the token.
            var request = api.CreateDataRequest(user.Token, ByViewModel);
            // AddStandardSettingItem sends the same payload type; only the endpoint differs, this
            // member-side one against the institution-side one.
            var result = await api.PostAsync(ApiLocation.MemberStandardSettingItemAdd, request);
            return result;
        }

        /// <summary>
        /// 標準值設定 - 機構執行檢測新增儲存
        /// </summary>
        /// <param name="ByViewModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse> AddStandardSettingItem(StandardSettingAddRequestViewModel ByViewModel)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var request = api.CreateDataRequest(user.Token, ByViewModel);
            var result = await api.PostAsync(ApiLocation.StandardSettingItemAdd, request);
            return result;
        }

        /// <summary>
        /// 標準值設定 - 開啟或關閉客製化標準值
        /// </summary>
        /// <param name="ByViewModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse> UpdateExamineStandardEnabledStatus(ExamineStandardUpdateEnabledRequestViewModel ByViewModel)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            // RemoveExamineStandardItem builds the same
            // ExamineStandardUpdateEnabledRequestViewModel, so one view model serves both the
            // enable switch and the removal.
            var request = api.CreateDataRequest(user.Token, ByViewModel);
            var result = await api.PostAsync(ApiLocation.StandardSettingUpdateEnabled, request);
            return result;
        }

        /// <summary>
        /// 標準值設定 - 執行檢測移除儲存
        /// </summary>
        /// <param name="ByViewModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse> RemoveExamineStandardItem(ExamineStandardUpdateEnabledRequestViewModel ByViewModel)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var request = api.CreateDataRequest(user.Token, ByViewModel);
            // Removal has its own endpoint, separate from the enable switch, even though both
            // calls send the same request shape.
            var result = await api.PostAsync(ApiLocation.StandardSettingItemRemove, request);
            return result;
        }

        /// <summary>
        /// 標準值設定 - 取得民眾的標準設定資料
        /// </summary>
        /// <param name="ByMemberRowId"></param>
        /// <returns></returns>
        public static async Task<DataResponse<List<MemberStandardSettingResponseViewModel>>> GetMemberStandardSettingData(string ByMemberRowId)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            // The explicit <string> type argument makes the bare member row id the payload, rather
            // than a view model wrapping it.
            var request = api.CreateDataRequest<string>(user.Token, ByMemberRowId);
            var result = await api.PostAsync<List<MemberStandardSettingResponseViewModel>>(ApiLocation.GetMemberStandardSettingData, request);
            return result;
        }
    }
}
