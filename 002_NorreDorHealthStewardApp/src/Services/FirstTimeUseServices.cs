using System.Threading.Tasks;
using DralaTix.Net;
using NorreDor.HealthSteward.ViewModels;

namespace NorreDor.HealthStewardApp.Services
{
    /// <summary>
    /// Helpers of the first-time setup and of the basic-data settings that share its form.
    /// </summary>
    public static class FirstTimeUseServices
    {
        /// <summary>
        /// 說明基本資料的用途(資訊圖示)
        /// </summary>
        /// <param name="ByPage">顯示訊息的頁面</param>
        /// <returns></returns>
        public static Task ShowInfoMessage(StandardPage ByPage)
        {
            return ByPage.ShowMessage("基本資料", "您的生日、性別、身高與體重將用來計算 BMI 與每日消耗的熱量，並做為每日步數與熱量目標的參考。");
        }

        /// <summary>
        /// 初次使用-取得最新的隱私權政策與雲端儲存說明
        /// </summary>
        public static async Task<DataResponse<FirstTimeUseTextResponseViewModel>> GetLatestContent()
        {
            var api = new WebApiClient();
            var request = api.CreateDataRequest(App.CurrentUser.Token);
            return await api.PostAsync<FirstTimeUseTextResponseViewModel>(ApiLocation.FirstTimeUseLatestContent, request);
        }

        /// <summary>
        /// 初次使用-存儲基本資料與雲端儲存同意
        /// </summary>
        public static async Task<DataResponse> SaveData(FirstTimeUseRequestViewModel ByViewModel)
        {
            var api = new WebApiClient();
            var request = api.CreateDataRequest(App.CurrentUser.Token, ByViewModel);
            return await api.PostAsync(ApiLocation.FirstTimeUse, request);
        }
    }
}
