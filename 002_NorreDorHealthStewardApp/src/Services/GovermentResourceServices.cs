using System.Collections.Generic;
using System.Threading.Tasks;
using NorreDor.HealthSteward.ViewModels;
using DralaTix.Net;

namespace NorreDor.HealthStewardApp.Services
{
    /// <summary>
    /// Government resource calls. Like HealthStationServices, they take the calling page, check
    /// the response's authorization on it and return only the data.
    /// </summary>
    public static class GovermentResourceServices
    {
        /// <summary>
        /// 政府資源-平台列表. Returns null when the page's authorization check fails.
        /// </summary>
        /// <param name="ByPage"></param>
        /// <returns></returns>
        public static async Task<List<GovermentResourceResponseViewModel>> GetData(StandardPage ByPage)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var request = api.CreateDataRequest(user.Token);
            var response = await api.PostAsync<List<GovermentResourceResponseViewModel>>(ApiLocation.GovermentResouceData, request);
            if (!await ByPage.CheckAuthorization(response))
                return null;
            return response.Data;
        }

        /// <summary>
        /// 政府資源-使用次數加1
        /// </summary>
        /// <param name="ByPage"></param>
        /// <param name="ByViewModel">被點選的資源</param>
        /// <returns></returns>
        public static async Task AddCounter(StandardPage ByPage, GovermentResourceResponseViewModel ByViewModel)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var request = api.CreateDataRequest<string>(user.Token, ByViewModel.RowId);
            var response = await api.PostAsync(ApiLocation.ResouceAddCounter, request);
            await ByPage.CheckAuthorization(response);
        }
    }
}
