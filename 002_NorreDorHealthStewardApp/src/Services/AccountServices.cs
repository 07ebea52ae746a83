/*
 * Wraps the account endpoints of the web API: profile, personal data and daily goals, social
 * binding, password change, head images, the member's QR code and single sign-on. Every method
 * takes the same three steps. It creates a new WebApiClient, builds a request from
 * App.CurrentUser's token with an optional payload, and makes one PostAsync to an ApiLocation
 * address. Nothing is checked or cached here: the DataResponse goes back as received and callers
 * read its status. With no current user, reading Token throws a NullReferenceException before any
 * call is made.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using DralaTix.Net;

namespace NorreDor.HealthStewardApp.Services
{
    /// <summary>
    /// Account calls: each builds its own WebApiClient, sends the current user's token and
    /// returns the raw DataResponse.
    /// </summary>
    public static class AccountServices
    {
        /// <summary>
        /// 帳號-取得基本資料
        /// </summary>
        /// <returns></returns>
        public static async Task<DataResponse<AccountDataViewModel>> GetData()
        {
            // A new client is created on every call, and this class keeps nothing between calls.
            var api = new WebApiClient();
            var user = App.CurrentUser;
            // Read calls send only the token, with no payload.
            var request = api.CreateDataRequest(user.Token);
            // The generic PostAsync gives the response its data type. The save calls below use the
            // non-generic form, whose DataResponse has no typed data.
            var result = await api.PostAsync<AccountDataViewModel>(ApiLocation.AccountData, request);
            return result;
        }

        /// <summary>
        /// 帳號-存儲基本資料
        /// </summary>
        /// <param name="ByViewModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse> SaveData(AccountDataViewModel ByViewModel)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            // The whole view model is the payload, so what gets saved is whatever the caller put
            // in it.
            var request = api.CreateDataRequest(user.Token, ByViewModel);
            var result = await api.PostAsync(ApiLocation.SaveAccountData, request);
            return result;
        }

        /// <summary>
        /// 帳號-取得個人資料與每日目標
        /// </summary>
        /// <returns></returns>
        public static async Task<DataResponse<AccountBasicDataViewModel>> GetBasicData()
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var request = api.CreateDataRequest(user.Token);
            var result = await api.PostAsync<AccountBasicDataViewModel>(ApiLocation.AccountBasicData, request);
            return result;
        }

        /// <summary>
        /// 帳號-存儲個人資料與每日目標
        /// </summary>
        /// <param name="ByViewModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse> SaveBasicData(AccountBasicDataViewModel ByViewModel)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var request = api.CreateDataRequest(user.Token, ByViewModel);
            var result = await api.PostAsync(ApiLocation.SaveAccountBasicData, request);
            return result;
        }

        /// <summary>
        /// 社交帳號綁定/解除
        /// </summary>
        /// <param name="ByViewModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse<AccountBindingStatus>> Binding(AccountBindingRequestViewModel ByViewModel)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var request = api.CreateDataRequest(user.Token, ByViewModel);
            var result = await api.PostAsync<AccountBindingStatus>(ApiLocation.AccountBinding, request);
            return result;
        }

        /// <summary>
        /// 修改密碼
        /// </summary>
        /// <param name="ByViewModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse> ChangePasscode(ChangePasscodeViewModel ByViewModel)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            // The password change view model goes as it is; none of its fields are checked on this
            // side.
            var request = api.CreateDataRequest(user.Token, ByViewModel);
            var result = await api.PostAsync(ApiLocation.ChangePasscode, request);
            return result;
        }

        /// <summary>
        /// 大頭貼-取得列表
        /// </summary>
        /// <returns></returns>
        public static async Task<DataResponse<List<FileUploadRecordViewModel>>> GetHeadImages()
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var request = api.CreateDataRequest(user.Token);
            // All of the user's head images come back in one list, with no paging argument.
            var result = await api.PostAsync<List<FileUploadRecordViewModel>>(ApiLocation.HeadImageData, request);
            return result;
        }

        /// <summary>
        /// 大頭貼-存入一張圖片
        /// </summary>
        /// <param name="ByImage">圖片的內容</param>
        /// <returns>存入後的紀錄</returns>
        public static async Task<DataResponse<FileUploadRecordViewModel>> SaveHeadImage(byte[] ByImage)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            // The raw bytes go wrapped in a FileUploadRecordViewModel with only FileData set. The
            // stored record, as the server returns it, is the response data.
            var request = api.CreateDataRequest(user.Token, new FileUploadRecordViewModel() { FileData = ByImage });
            var result = await api.PostAsync<FileUploadRecordViewModel>(ApiLocation.SaveHeadImageData, request);
            return result;
        }

        /// <summary>
        /// 大頭貼-刪除
        /// </summary>
        /// <param name="ByRowId">圖片的 RowId</param>
        /// <returns></returns>
        public static async Task<DataResponse> DeleteHeadImage(string ByRowId)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            // The row id string itself is the payload, and the explicit type argument fixes it as
            // string.
            var request = api.CreateDataRequest<string>(user.Token, ByRowId);
            var result = await api.PostAsync(ApiLocation.DeleteHeadImageData, request);
            return result;
        }

        /// <summary>
        /// 產生民眾的認證條碼
        /// </summary>
        /// <param name="ByCurrentCode">目前顯示的條碼，沒有時為 null</param>
        /// <returns>Item1 是條碼，Item2 是到期時間</returns>
        public static async Task<DataResponse<Tuple<string, DateTime>>> GetQRCode(string ByCurrentCode)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            // ByCurrentCode may be null when no code is shown, and it is still sent as the string
            // payload.
            var request = api.CreateDataRequest<string>(user.Token, ByCurrentCode);
            var result = await api.PostAsync<Tuple<string, DateTime>>(ApiLocation.AccountQRCode, request);
            return result;
        }

        /// <summary>
        /// 以民眾的認證條碼驗證照護會員
        /// </summary>
        /// <param name="ByCode">掃到的條碼</param>
        /// <param name="ByMemberRowId">照護會員的 RowId</param>
        /// <returns>Data 為 true 時條碼屬於這位會員且未過期</returns>
        public static async Task<DataResponse<bool>> AuthQRData(string ByCode, string ByMemberRowId)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            // Code and member row id travel as one Tuple payload, the code as Item1.
            var request = api.CreateDataRequest(user.Token, Tuple.Create<string, string>(ByCode, ByMemberRowId));
            var result = await api.PostAsync<bool>(ApiLocation.AuthQRData, request);
            return result;
        }

        /// <summary>
        /// 單一登入：取得開啟網頁用的代碼
        /// </summary>
        /// <param name="ByViewModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse<string>> SingleSignOnData(SingleSignOnRequestViewModel ByViewModel)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            // The request view model is sent whole, and the code comes back in Data as a plain
            // string.
            var request = api.CreateDataRequest(user.Token, ByViewModel);
            var result = await api.PostAsync<string>(ApiLocation.SigleSignOn, request);
            return result;
        }
    }
}
