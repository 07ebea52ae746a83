using System.Threading.Tasks;
using NorreDor.HealthSteward.ViewModels;
using DralaTix.Net;

namespace NorreDor.HealthStewardApp.Services
{
    /// <summary>
    /// Statistics of the served members. Like HealthStationServices, each call takes the calling
    /// page, checks the response's authorization on it and returns only the data, or null when
    /// the check fails.
    /// </summary>
    public static class StatisticsServices
    {
        /// <summary>
        /// 被服務民眾人數
        /// </summary>
        /// <param name="ByPage"></param>
        /// <returns></returns>
        public static async Task<MemberCountViewModel> GetMemberCountData(StandardPage ByPage)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var request = api.CreateDataRequest(user.Token);
            var response = await api.PostAsync<MemberCountViewModel>(ApiLocation.MemberCount, request);
            if (!await ByPage.CheckAuthorization(response))
                return null;
            return response.Data;
        }

        /// <summary>
        /// 被服務民眾分群
        /// </summary>
        /// <param name="ByPage"></param>
        /// <returns></returns>
        public static async Task<MemberGroupViewModel> GetGroupData(StandardPage ByPage)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var request = api.CreateDataRequest(user.Token);
            var response = await api.PostAsync<MemberGroupViewModel>(ApiLocation.MemberGroup, request);
            if (!await ByPage.CheckAuthorization(response))
                return null;
            return response.Data;
        }

        /// <summary>
        /// 使用率統計
        /// </summary>
        /// <param name="ByPage"></param>
        /// <returns></returns>
        public static async Task<UsageRateViewModel> GetUsageData(StandardPage ByPage)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var request = api.CreateDataRequest(user.Token);
            var response = await api.PostAsync<UsageRateViewModel>(ApiLocation.UsageRateStatistics, request);
            if (!await ByPage.CheckAuthorization(response))
                return null;
            return response.Data;
        }
    }
}
