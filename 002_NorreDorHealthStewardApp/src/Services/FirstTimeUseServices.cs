using System.Threading.Tasks;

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
    }
}
