/*
 * Covers account sign-up: registering, registering an email, checking and sending email
 * validation, and fetching the privacy policy. Most calls use the CreateDataRequest overload
 * without a token. RegisterEmail is the exception and reads the current user's token. Register
 * wraps its LoginResponseViewModel response in a RegisterResult, and the other methods return the
 * DataResponse unchanged.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;

using DralaTix.Net;

namespace NorreDor.HealthStewardApp.Services
{
    /// <summary>
    /// Stateless; each call builds its own client.
    /// </summary>
    public static class RegisterServices
    {
        /// <summary>
        /// 註冊
        /// </summary>
        /// <param name="ByViewModel"></param>
        /// <returns></returns>
        public static async Task<RegisterResult> Register(ViewModels.RegisterViewModel ByViewModel)
        {
            WebApiClient client = new WebApiClient();
            // No token is passed here, unlike in RegisterEmail; the whole view model is the
            // payload.
            var dataResponse = await client.PostAsync<HealthSteward.ViewModels.LoginResponseViewModel>(ApiLocation.Register,
                client.CreateDataRequest<ViewModels.RegisterViewModel>(ByViewModel)
                );

            return new RegisterResult(dataResponse);
        }

        /// <summary>
        /// 註冊 Email
        /// </summary>
        /// <param name="ByViewModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse<string>> RegisterEmail(ViewModels.RegisterViewModel ByViewModel)
        {
            // Email is overwritten with Account on the caller's own view model object, so the
            // change stays visible to the caller after the call.
            ByViewModel.Email = ByViewModel.Account;
            WebApiClient client = new WebApiClient();
            // App.CurrentUser.Token is dereferenced directly, so a current user must be set before
            // this call.
            var dataResponse = await client.PostAsync<string>(ApiLocation.RegisterEmail,
                client.CreateDataRequest<ViewModels.RegisterViewModel>(App.CurrentUser.Token, ByViewModel)
                );

            return dataResponse;
        }

        /// <summary>
        /// 檢查Email有無認證
        /// </summary>
        /// <param name="ByAccountRowId"></param>
        /// <returns></returns>
        public static async Task<DataResponse<bool>> CheckValidateEmail(string ByAccountRowId)
        {
            WebApiClient client = new WebApiClient();
            // Sent without a token and keyed only by the account row id.
            var dataResponse = await client.PostAsync<bool>(ApiLocation.CheckValidateEmail,
                client.CreateDataRequest<string>(ByAccountRowId)
                );

            return dataResponse;
        }

        /// <summary>
        /// 寄送Email認證網址
        /// </summary>
        /// <param name="ByAccountRowId"></param>
        /// <returns></returns>
        public static async Task<DataResponse> SendValidateEmail(string ByAccountRowId)
        {
            WebApiClient client = new WebApiClient();
            var dataResponse = await client.PostAsync(ApiLocation.SendValidateEmail,
                client.CreateDataRequest<string>(ByAccountRowId)
                );

            return dataResponse;
        }

        /// <summary>
        /// 取得隱私權政策
        /// </summary>
        /// <returns></returns>
        public static async Task<DataResponse<HealthSteward.ViewModels.PrivacyPolicyResponseViewModel>> GetPrivacyPolicyContent()
        {
            WebApiClient client = new WebApiClient();

            // The device identifier, platform and app version are sent as Item1, Item2 and Item3
            // of one Tuple, in that order.
            Tuple<string, string, string> parameters = new Tuple<string, string, string>
            (
                DeviceInfo.DeviceIdentifier,
                DeviceInfo.DevicePlatform,
                DeviceInfo.AppVersion
            );

            var dataResponse = await client.PostAsync<HealthSteward.ViewModels.PrivacyPolicyResponseViewModel>(ApiLocation.PrivacyPolicycontent,
                client.CreateDataRequest<Tuple<string, string, string>>(parameters)
                );

            return dataResponse;
        }

    }
}
