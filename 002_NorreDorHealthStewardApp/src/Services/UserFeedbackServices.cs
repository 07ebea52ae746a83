using System.Threading.Tasks;
using NorreDor.HealthSteward.ViewModels;
using DralaTix.Net;

namespace NorreDor.HealthStewardApp.Services
{
    /// <summary>
    /// Feedback (問題回報) calls: a WebApiClient per call, the current user's token, the raw
    /// DataResponse returned.
    /// </summary>
    public static class UserFeedbackServices
    {
        /// <summary>
        /// 意見回覆-儲存
        /// </summary>
        /// <param name="ByViewModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse> SaveData(UserFeedbackRequestViewModel ByViewModel)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var request = api.CreateDataRequest(user.Token, ByViewModel);
            var result = await api.PostAsync(ApiLocation.UserFeedbackSave, request);
            return result;
        }
    }
}
