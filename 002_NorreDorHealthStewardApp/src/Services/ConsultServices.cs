/*
 * Static helpers that let the app talk to the server's consultation endpoints. They list
 * consultations, load a conversation, post questions and replies, mark a consultation read, get a
 * contact phone and check organisation membership. Each call builds a new WebApiClient, wraps a
 * token and an optional payload into a DataRequest with CreateDataRequest, and posts it to a fixed
 * ApiLocation address. The awaited DataResponse is returned unchanged, so callers must check its
 * outcome. The last method makes no network call; it maps a consultation status to display text
 * based on the current user's role.
 */
using System;
using System.Threading.Tasks;
using NorreDor.HealthSteward.ViewModels;
using DralaTix.Net;
using NorreDor.HealthSteward;

namespace NorreDor.HealthStewardApp.Services
{
    /// <summary>
    /// 諮詢服務
    /// </summary>
    public static class ConsultServices
    {
        /// <summary>
        /// 依條件取得諮詢清單
        /// </summary>
        /// <param name="ByCondition">條件</param>
        /// <returns></returns>
        public static async Task<DataResponse<ConsultHeadListResponseViewModel>> GetConsultHeadList(IConsultHeadListRequestViewModel ByCondition)
        {
            // The token is read again on every call rather than cached, so each request uses
            // whatever Globals.GetToken returns at that moment.
            string Token = Globals.GetToken();
            WebApiClient Client = new WebApiClient();
            // The filter object becomes the request payload, next to the token.
            DataRequest<IConsultHeadListRequestViewModel> RequestObject = Client.CreateDataRequest(Token, ByCondition);
            // The generic argument tells PostAsync which type to deserialize the server's data
            // into.
            return await Client.PostAsync<ConsultHeadListResponseViewModel>(ApiLocation.ConsultHeadList, RequestObject);
        }

        /// <summary>
        /// 取得諮詢對話紀錄
        /// </summary>
        /// <param name="ByCondition">條件</param>
        /// <returns></returns>
        public static async Task<DataResponse<Tuple<int, ConsultResponseViewModel>>> GetConversation(ConsultBodyRequestViewModel ByCondition)
        {
            string Token = Globals.GetToken();
            WebApiClient Client = new WebApiClient();
            DataRequest<ConsultBodyRequestViewModel> RequestObject = Client.CreateDataRequest(Token, ByCondition);
            // The reply is read as a pair of an int and the conversation view model; this method
            // passes both through without reading either.
            return await Client.PostAsync<Tuple<int, ConsultResponseViewModel>>(ApiLocation.ConsultConversation, RequestObject);
        }

        /// <summary>
        /// 新增諮詢
        /// </summary>
        /// <param name="ByConsultAddViewModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse<bool>> AddNewConsultQuestion(ConsultQuestionRequestViewModel ByConsultAddViewModel)
        {
            var Client = new WebApiClient();
            var Token = Globals.GetToken();
            var RequestObject = Client.CreateDataRequest(Token, ByConsultAddViewModel);
            // The boolean in the response is the server's answer for the new question; it is not
            // checked here.
            return await Client.PostAsync<bool>(ApiLocation.ConsultAddQuestion, RequestObject);
        }

        /// <summary>
        /// 新增回覆
        /// </summary>
        /// <param name="ByViewModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse<ConsultBodyResponseViewModel>> AddConsultContent(ConsultConversationRequestViewModel ByViewModel)
        {
            var Client = new WebApiClient();
            var Token = Globals.GetToken();
            var RequestObject = Client.CreateDataRequest(Token, ByViewModel);
            // The endpoint constant is used under its existing name; the server's reply is read as
            // a ConsultBodyResponseViewModel.
            return await Client.PostAsync<ConsultBodyResponseViewModel>(ApiLocation.ConsultAddCentent, RequestObject);
        }

        /// <summary>
        /// 取得諮詢聯絡電話
        /// </summary>
        /// <returns></returns>
        public static async Task<DataResponse<string>> GetPhone()
        {
            var Client = new WebApiClient();
            var Token = Globals.GetToken();
            // This CreateDataRequest overload takes only the token, because this endpoint needs no
            // payload.
            var RequestObject = Client.CreateDataRequest(Token);
            return await Client.PostAsync<string>(ApiLocation.ConsultGetPhone, RequestObject);
        }

        /// <summary>
        /// 將諮詢設為已讀
        /// </summary>
        /// <param name="ByHeadRowId"></param>
        /// <returns></returns>
        public static async Task<DataResponse> SetReader(string ByHeadRowId)
        {
            var Client = new WebApiClient();
            var Token = Globals.GetToken();
            var RequestObject = Client.CreateDataRequest(Token, ByHeadRowId);
            // The row id string is the whole payload, and the non-generic PostAsync returns a
            // DataResponse that carries no data.
            return await Client.PostAsync(ApiLocation.ConsultSetReader, RequestObject);
        }

        /// <summary>
        /// 判斷是否有組織關係
        /// </summary>
        /// <returns></returns>
        public static async Task<DataResponse<bool>> BelongToOrg()
        {
            WebApiClient Client = new WebApiClient();
            string Token = Globals.GetToken();
            DataRequest RequestObject = Client.CreateDataRequest(Token);
            // Like GetPhone, this request carries only the token.
            return await Client.PostAsync<bool>(ApiLocation.ConsultBelongToOrg, RequestObject);
        }

        /// <summary>
        /// 取得諮詢抬頭
        /// </summary>
        /// <param name="ByRowId"></param>
        /// <returns></returns>
        public static async Task<DataResponse<ConsultHeadResponseViewModel>> GetConsultHead(string ByRowId)
        {
            // Unlike the other methods, the token is read directly from App.CurrentUser, so this
            // throws before any request is sent if CurrentUser is null.
            var Token = App.CurrentUser.Token;
            var Client = new WebApiClient();
            var RequestObject = Client.CreateDataRequest(Token, ByRowId);
            return await Client.PostAsync<ConsultHeadResponseViewModel>(ApiLocation.ConsultGetHead, RequestObject);
        }

        /// <summary>
        /// 依角色取得諮詢狀態的文字
        /// </summary>
        /// <param name="ByStatus"></param>
        /// <returns></returns>
        public static string GetConsultStatusTextByRole(ConsultStatus? ByStatus)
        {
            // A null status skips both switches and yields an empty string.
            if (ByStatus.HasValue)
            {
                // Only the Read status is worded differently by role; the admin check picks which
                // wording applies.
                if (Commons.IsInAdminGroup(App.CurrentUser.CurrentRole))
                {
                    switch (ByStatus)
                    {
                        // Admin users see Read as a label meaning not yet replied.
                        case ConsultStatus.Read: return $"未回覆";
                        // These four statuses fall through to a single Globals.Description call,
                        // the same in both role branches.
                        case ConsultStatus.Draft:
                        case ConsultStatus.Resolve:
                        case ConsultStatus.Conclusion:
                        case ConsultStatus.Delete: return Globals.Description(ByStatus);
                    }
                }
                else
                {
                    switch (ByStatus)
                    {
                        // Non-admin users see Read as a label meaning a message was left.
                        case ConsultStatus.Read: return $"已留言";
                        case ConsultStatus.Draft:
                        case ConsultStatus.Resolve:
                        case ConsultStatus.Conclusion:
                        case ConsultStatus.Delete: return Globals.Description(ByStatus);
                    }
                }
            }
            // This is also reached for any non-null status not listed in the matching switch,
            // which then shows as empty text.
            return string.Empty;
        }
    }
}
