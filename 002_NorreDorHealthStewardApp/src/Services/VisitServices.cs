/*
 * Carries the home visit flow to the server. It lists, saves and cancels schedules; starts a visit
 * by QR code, OCR result or handwritten signature; loads the visit's task data; saves to-dos and
 * notes; and handles the after-visit evaluation lists, records and late entries. Callers fill only
 * the VisitRequestViewModel fields each call needs, as SignScreenPage sets QrCode or
 * SignatureImage. SaveEvaluationData is the one call that sends an EvaluationDataViewModel
 * instead. The start-visit calls answer with a string Data that is the visit record's row id,
 * which SignScreenPage passes to VisitDetailPage. No response status is checked here.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using NorreDor.HealthSteward.ViewModels;
using DralaTix.Net;

namespace NorreDor.HealthStewardApp.Services
{
    /// <summary>
    /// Home visit (健康訪視) calls: each builds its own WebApiClient, sends the current user's
    /// token with a VisitRequestViewModel and returns the raw DataResponse.
    /// </summary>
    public static class VisitServices
    {
        /// <summary>
        /// 取得訪視排程列表
        /// </summary>
        /// <param name="ByViewModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse<List<VisitScheduleListViewModel>>> GetVisitScheduleListData(VisitRequestViewModel ByViewModel)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            // This request type also serves today's tasks and the save and cancel calls below; the
            // endpoint decides which fields matter.
            var request = api.CreateDataRequest(user.Token, ByViewModel);
            var result = await api.PostAsync<List<VisitScheduleListViewModel>>(ApiLocation.VisitScheduleListData, request);
            return result;
        }

        /// <summary>
        /// 訪視關卡 - 取得當日任務
        /// </summary>
        /// <param name="ByViewModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse<List<VisitScheduleListViewModel>>> GetVisitScheduleTodayListData(VisitRequestViewModel ByViewModel)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var request = api.CreateDataRequest(user.Token, ByViewModel);
            // The list element type matches GetVisitScheduleListData; only the endpoint differs.
            var result = await api.PostAsync<List<VisitScheduleListViewModel>>(ApiLocation.ScheduleToDayData, request);
            return result;
        }

        /// <summary>
        /// 儲存訪視排程
        /// </summary>
        /// <param name="ByViewModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse> SaveVisitScheduleData(VisitRequestViewModel ByViewModel)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var request = api.CreateDataRequest(user.Token, ByViewModel);
            // The non-generic PostAsync returns no typed Data, so success shows only in the
            // DataResponse status and message.
            var result = await api.PostAsync(ApiLocation.SaveScheduleData, request);
            return result;
        }

        /// <summary>
        /// 取消訪視排程
        /// </summary>
        /// <param name="ByViewModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse> CancelVisitScheduleData(VisitRequestViewModel ByViewModel)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var request = api.CreateDataRequest(user.Token, ByViewModel);
            // Cancelling goes through its own endpoint, not through SaveScheduleData with a flag.
            var result = await api.PostAsync(ApiLocation.CancelScheduleData, request);
            return result;
        }

        /// <summary>
        /// 取得訪視資料列表
        /// </summary>
        /// <param name="ByViewModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse<List<VisitListViewModel>>> GetVisitDataList(VisitRequestViewModel ByViewModel)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var request = api.CreateDataRequest(user.Token, ByViewModel);
            // The list element is VisitListViewModel, a different shape from the schedule lists
            // above.
            var result = await api.PostAsync<List<VisitListViewModel>>(ApiLocation.VisitDataList, request);
            return result;
        }

        /// <summary>
        /// 訪視關卡 - 以民眾的條碼開始訪視
        /// </summary>
        /// <param name="ByViewModel"></param>
        /// <returns>Data 是訪視紀錄的 RowId，條碼無效時是錯誤訊息</returns>
        public static async Task<DataResponse<string>> VisitAuthQrCode(VisitRequestViewModel ByViewModel)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            // SignScreenPage fills QrCode, ScheduleRowId, MemberRowId and IsBegin before this
            // call. IsBegin then decides whether the page opens the record or closes itself.
            var request = api.CreateDataRequest(user.Token, ByViewModel);
            // Data is either the result or the error. SignScreenPage treats an empty Data, or Data
            // equal to its invalid-code text, as a failure. It treats any other string as the row
            // id, so a different server error text would be read as a row id.
            var result = await api.PostAsync<string>(ApiLocation.VisitAuthQrCode, request);
            return result;
        }

        /// <summary>
        /// 訪視關卡 - OCR結果上傳
        /// </summary>
        /// <param name="ByViewModel"></param>
        /// <returns>Data 是訪視紀錄的 RowId，失敗時是錯誤訊息</returns>
        public static async Task<DataResponse<string>> VisitAuthOCRCode(VisitRequestViewModel ByViewModel)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var request = api.CreateDataRequest(user.Token, ByViewModel);
            // Gives the same string answer as VisitAuthQrCode: a row id, or an error text on
            // failure.
            var result = await api.PostAsync<string>(ApiLocation.VisitAuthOCRCode, request);
            return result;
        }

        /// <summary>
        /// 訪視關卡 - 取得訪視任務資料
        /// </summary>
        /// <param name="ByViewModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse<VisitDetailViewModel>> GetVisitData(VisitRequestViewModel ByViewModel)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var request = api.CreateDataRequest(user.Token, ByViewModel);
            // Returns a single VisitDetailViewModel rather than a list.
            var result = await api.PostAsync<VisitDetailViewModel>(ApiLocation.GetVisitData, request);
            return result;
        }

        /// <summary>
        /// 訪視關卡 - 儲存待辦事項
        /// </summary>
        /// <param name="ByViewModel"></param>
        /// <returns>Data 是待辦事項的 RowId</returns>
        public static async Task<DataResponse<string>> SaveToDoData(VisitRequestViewModel ByViewModel)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var request = api.CreateDataRequest(user.Token, ByViewModel);
            // This call is generic, unlike SaveVisitData, so the new to-do's row id comes back in
            // Data.
            var result = await api.PostAsync<string>(ApiLocation.SaveToData, request);
            return result;
        }

        /// <summary>
        /// 訪視關卡 - 儲存訪視備註
        /// </summary>
        /// <param name="ByViewModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse> SaveVisitData(VisitRequestViewModel ByViewModel)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var request = api.CreateDataRequest(user.Token, ByViewModel);
            // Saving the note returns no id; only the status and message report the result.
            var result = await api.PostAsync(ApiLocation.SaveVisitData, request);
            return result;
        }

        /// <summary>
        /// 訪後評估 - 訪後評估列表
        /// </summary>
        /// <param name="ByViewModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse<List<EvaluationListViewModel>>> GetEvaluationDataList(VisitRequestViewModel ByViewModel)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var request = api.CreateDataRequest(user.Token, ByViewModel);
            // The evaluation list and the single record share the request type; only the shape of
            // Data differs.
            var result = await api.PostAsync<List<EvaluationListViewModel>>(ApiLocation.EvaluationList, request);
            return result;
        }

        /// <summary>
        /// 訪後評估 - 訪後評估紀錄
        /// </summary>
        /// <param name="ByViewModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse<EvaluationDataViewModel>> GetEvaluationData(VisitRequestViewModel ByViewModel)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var request = api.CreateDataRequest(user.Token, ByViewModel);
            // The EvaluationDataViewModel returned here is the same type that SaveEvaluationData
            // takes back.
            var result = await api.PostAsync<EvaluationDataViewModel>(ApiLocation.EvaluationData, request);
            return result;
        }

        /// <summary>
        /// 訪後評估 - 存取訪後評估紀錄
        /// </summary>
        /// <param name="ByViewModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse> SaveEvaluationData(EvaluationDataViewModel ByViewModel)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            // The payload is the evaluation record itself, so a record loaded by GetEvaluationData
            // can be edited and sent back in the same shape.
            var request = api.CreateDataRequest(user.Token, ByViewModel);
            var result = await api.PostAsync(ApiLocation.SaveEvaluationData, request);
            return result;
        }

        /// <summary>
        /// 訪視關卡 - 以民眾的手寫簽名開始訪視
        /// </summary>
        /// <param name="ByViewModel"></param>
        /// <returns>Data 是訪視紀錄的 RowId</returns>
        public static async Task<DataResponse<string>> VisitSignatureImage(VisitRequestViewModel ByViewModel)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            // SignScreenPage sets SignatureImage to the canvas bytes. It sends them only after
            // checking they differ from the blank canvas it saved when the page opened.
            var request = api.CreateDataRequest(user.Token, ByViewModel);
            var result = await api.PostAsync<string>(ApiLocation.VisitSignatureImage, request);
            return result;
        }

        /// <summary>
        /// 訪後評估 - 補登訪視紀錄
        /// </summary>
        /// <param name="ByViewModel"></param>
        /// <returns>Data 是訪視紀錄的 RowId</returns>
        public static async Task<DataResponse<string>> SaveVisitAfterData(VisitRequestViewModel ByViewModel)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var request = api.CreateDataRequest(user.Token, ByViewModel);
            // Records a visit after the fact. Like the start-visit calls, it answers with the
            // visit record's row id in Data.
            var result = await api.PostAsync<string>(ApiLocation.SaveVisitAfterData, request);
            return result;
        }
    }
}
