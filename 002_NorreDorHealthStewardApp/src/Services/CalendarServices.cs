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
    /// Calendar calls: each builds its own WebApiClient, sends the current user's token and
    /// returns the raw DataResponse.
    /// </summary>
    public static class CalendarServices
    {
        /// <summary>
        /// 月曆行事曆-取得區間內有行事曆項目的日期
        /// </summary>
        /// <param name="ByDateBegin"></param>
        /// <param name="ByDateEnd"></param>
        /// <returns></returns>
        public static async Task<DataResponse<List<DateTime>>> GetRedDotDateList(DateTime ByDateBegin, DateTime ByDateEnd)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var data = new CalendarBlocksRequestViewModel();
            data.DateBegin = ByDateBegin;
            data.DateEnd = ByDateEnd;
            var request = api.CreateDataRequest(user.Token, data);
            var result = await api.PostAsync<List<DateTime>>(ApiLocation.CalendarEventDateList, request);
            return result;
        }

        /// <summary>
        /// 月曆行事曆-取得某日的行事曆項目
        /// </summary>
        /// <param name="ByDate"></param>
        /// <returns></returns>
        public static async Task<DataResponse<List<CalendarEventViewModel>>> GetEventList(DateTime ByDate)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var data = new CalendarItemRequestViewModel();
            data.Date = ByDate;
            var request = api.CreateDataRequest(user.Token, data);
            var result = await api.PostAsync<List<CalendarEventViewModel>>(ApiLocation.CalendarEventList, request);
            return result;
        }

        /// <summary>
        /// 行事曆項目資料
        /// </summary>
        /// <param name="ByRowId"></param>
        /// <returns></returns>
        public static async Task<DataResponse<CalendarEventViewModel>> GetEvent(string ByRowId)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var data = new CalendarEventRequestViewModel();
            data.RowId = ByRowId;
            var request = api.CreateDataRequest(user.Token, data);
            var result = await api.PostAsync<CalendarEventViewModel>(ApiLocation.CalendarEvent, request);
            return result;
        }

        /// <summary>
        /// 行事曆項目儲存
        /// </summary>
        /// <param name="ByViewModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse> SaveData(CalendarEventViewModel ByViewModel)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            // The event is copied into the save request by matching property names, so the view
            // it carries for its calendar tab is not sent.
            var data = new CalendarEventSaveRequestViewModel();
            data.CopyFromObject(ByViewModel);
            var request = api.CreateDataRequest(user.Token, data);
            var result = await api.PostAsync(ApiLocation.CalendarEventSave, request);
            return result;
        }

        /// <summary>
        /// 行事曆狀態儲存
        /// </summary>
        /// <param name="ByViewModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse> SaveDataStatus(CalendarEventViewModel ByViewModel)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var data = new CalendarItemStatusRequestViewModel();
            data.RowId = ByViewModel.RowId;
            data.IsFinished = ByViewModel.Status == CalendarEventStatus.Finish;
            var request = api.CreateDataRequest(user.Token, data);
            var result = await api.PostAsync(ApiLocation.CalendarEventStatusSave, request);
            return result;
        }
    }
}
