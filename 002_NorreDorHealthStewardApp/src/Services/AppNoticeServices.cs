using System.Collections.Generic;
using System.Threading.Tasks;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.ViewModels;
using DralaTix.Net;

namespace NorreDor.HealthStewardApp.Services
{
    /// <summary>
    /// System notice (notice centre) calls: each builds its own WebApiClient, sends the current
    /// user's token and returns the raw DataResponse.
    /// </summary>
    public static class AppNoticeServices
    {
        /// <summary>
        /// 系統消息-列表
        /// </summary>
        /// <param name="ByCurrentPage">目前頁數</param>
        /// <param name="ByCategory">頁籤的類型</param>
        /// <param name="ByNotUsePaging">true 時取得全部資料，不分頁</param>
        /// <returns></returns>
        public static async Task<DataResponse<List<AppNoticeItemViewModel>>> GetList(int ByCurrentPage, AppNoticeCategory ByCategory, bool ByNotUsePaging)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var data = new AppNoticeListRequestViewModel();
            data.CurrentPage = ByCurrentPage;
            data.TabType = ByCategory;
            data.NotUsePaging = ByNotUsePaging;
            var request = api.CreateDataRequest(user.Token, data);
            var result = await api.PostAsync<List<AppNoticeItemViewModel>>(ApiLocation.AppNoticeList, request);
            return result;
        }

        /// <summary>
        /// 系統消息-設定已讀
        /// </summary>
        /// <param name="ByRowId"></param>
        /// <returns></returns>
        public static async Task<DataResponse> SetRead(string ByRowId)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var request = api.CreateDataRequest<string>(user.Token, ByRowId);
            var result = await api.PostAsync(ApiLocation.AppNoticeRead, request);
            return result;
        }
    }
}
