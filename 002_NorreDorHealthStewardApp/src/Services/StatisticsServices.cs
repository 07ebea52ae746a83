/*
 * Feeds the statistics screens with the member count, groups, usage rate, trend and satisfaction
 * figures of the served members. Only the token goes with each request, and no range or filter is
 * sent. The caller's page answers the authorization check. When it says no, the method returns
 * null, so callers must test for null before reading any figure.
 */
using System;
using System.Collections.Generic;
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
            // No range or filter is sent, so the figures cover whatever the server returns for
            // this token.
            var request = api.CreateDataRequest(user.Token);
            var response = await api.PostAsync<MemberCountViewModel>(ApiLocation.MemberCount, request);
            // CheckAuthorization runs on the caller's page. A false answer returns null, which
            // looks the same to callers as a response whose Data is null.
            if (!await ByPage.CheckAuthorization(response))
                return null;
            // Only Data leaves this method, so the response's status code and message are dropped
            // here.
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
            // GetMemberCountData has the same check-then-Data shape; only the endpoint and the
            // type of Data change.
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
            // Usage rate uses its own endpoint and view model, with the same null rule on a failed
            // check.
            var response = await api.PostAsync<UsageRateViewModel>(ApiLocation.UsageRateStatistics, request);
            if (!await ByPage.CheckAuthorization(response))
                return null;
            return response.Data;
        }

        /// <summary>
        /// 被服務民眾趨勢
        /// </summary>
        /// <param name="ByPage"></param>
        /// <returns></returns>
        public static async Task<MemberTrendViewModel> GetTrendData(StandardPage ByPage)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var request = api.CreateDataRequest(user.Token);
            // The trend figures come back as one MemberTrendViewModel, not a list.
            var response = await api.PostAsync<MemberTrendViewModel>(ApiLocation.MemberTrend, request);
            if (!await ByPage.CheckAuthorization(response))
                return null;
            return response.Data;
        }

        /// <summary>
        /// 結構滿意度統計 - 評分
        /// </summary>
        /// <param name="ByPage"></param>
        /// <returns></returns>
        public static async Task<SatisfactionScoreViewModel> GetSatisfactionScoreData(StandardPage ByPage)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var request = api.CreateDataRequest(user.Token);
            // This call returns the overall score. GetSatisfactionCountData below returns how many
            // ratings each score received.
            var response = await api.PostAsync<SatisfactionScoreViewModel>(ApiLocation.SatisfactionScore, request);
            if (!await ByPage.CheckAuthorization(response))
                return null;
            return response.Data;
        }

        /// <summary>
        /// 結構滿意度統計 - 各分數的評分數
        /// </summary>
        /// <param name="ByPage"></param>
        /// <returns>Item1 是分數(1 到 5)，Item2 是評分數</returns>
        public static async Task<List<Tuple<int, int>>> GetSatisfactionCountData(StandardPage ByPage)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var request = api.CreateDataRequest(user.Token);
            // Each pair is (score, count): a list [(5, 12), (4, 3)] means twelve 5-point and three
            // 4-point ratings. The code neither pads nor sorts the list, so look entries up by
            // Item1, not by position.
            var response = await api.PostAsync<List<Tuple<int, int>>>(ApiLocation.SatisfactionCount, request);
            if (!await ByPage.CheckAuthorization(response))
                return null;
            return response.Data;
        }
    }
}
