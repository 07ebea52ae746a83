/*
 * Wraps the server's medication endpoints: listing, reading, saving and deleting medicine alarms
 * and medicine lists; finding the people who have medication data; and reporting what was done
 * with a medication reminder. Each method reads App.CurrentUser at call time and builds a request
 * from its token plus the given view model or row id. It then awaits PostAsync against one
 * ApiLocation and returns the response unexamined. For each kind of item, adding and changing
 * share one endpoint and one request type. The methods keep no state, so the caller sets the order
 * of calls and handles any failure.
 */
using System.Threading.Tasks;
using NorreDor.HealthSteward.ViewModels;
using DralaTix.Net;

namespace NorreDor.HealthStewardApp.Services
{
    /// <summary>
    /// Medicine list (藥單) and medicine alarm calls: each builds its own WebApiClient, sends the
    /// current user's token and returns the raw DataResponse. Saves and deletes carry the
    /// server's message in Data.
    /// </summary>
    public static class MedicineAlarmServices
    {
        /// <summary>
        /// 用藥 - 取得用藥鬧鐘列表
        /// </summary>
        /// <returns></returns>
        public static async Task<DataResponse<MedicineAlarmListResponseViewModel>> GetAlarmList()
        {
            // This is the only call here with no payload; the token is all that is sent.
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var request = api.CreateDataRequest(user.Token);
            var result = await api.PostAsync<MedicineAlarmListResponseViewModel>(ApiLocation.MedAlarmList, request);
            return result;
        }

        /// <summary>
        /// 用藥 - 取得用藥鬧鐘
        /// </summary>
        /// <param name="ByViewModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse<MedicineAlarmResponseViewModel>> GetAlarm(MedicineAlarmRequestViewModel ByViewModel)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            // The alarm to fetch is named inside MedicineAlarmRequestViewModel, not by a bare row
            // id as the deletes below do.
            var request = api.CreateDataRequest(user.Token, ByViewModel);
            var result = await api.PostAsync<MedicineAlarmResponseViewModel>(ApiLocation.MedAlarm, request);
            return result;
        }

        /// <summary>
        /// 用藥 - 新增/修改用藥鬧鐘
        /// </summary>
        /// <param name="ByViewModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse<string>> AddUpdateMedicineAlarm(MedicineAlarmAddUpdateRequestViewModel ByViewModel)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            // One endpoint, MedAlarmUpdate, handles both adding and changing an alarm, and Data
            // comes back as a string.
            var request = api.CreateDataRequest(user.Token, ByViewModel);
            var result = await api.PostAsync<string>(ApiLocation.MedAlarmUpdate, request);
            return result;
        }

        /// <summary>
        /// 刪除用藥時間
        /// </summary>
        /// <param name="ByRowId"></param>
        /// <returns></returns>
        public static async Task<DataResponse<string>> DeleteMedicineAlarm(string ByRowId)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            // The explicit <string> sends the bare row id as the whole payload. DeleteMedicine
            // does the same for a medicine list.
            var request = api.CreateDataRequest<string>(user.Token, ByRowId);
            var result = await api.PostAsync<string>(ApiLocation.DeleteMedicineAlarm, request);
            return result;
        }

        /// <summary>
        /// 用藥 - 藥單列表
        /// </summary>
        /// <param name="ByViewModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse<MedicineListResponseViewModel>> GetMedicineList(IMedicineListRequestViewModel ByViewModel)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            // The parameter is the interface IMedicineListRequestViewModel, so any view model that
            // implements it can be sent as the payload.
            var request = api.CreateDataRequest(user.Token, ByViewModel);
            var result = await api.PostAsync<MedicineListResponseViewModel>(ApiLocation.MedicineList, request);
            return result;
        }

        /// <summary>
        /// 用藥 - 藥單明細
        /// </summary>
        /// <param name="ByViewModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse<MedicineResponseViewModel>> GetMedicine(MedicineRequestViewModel ByViewModel)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            // MedicineRequestViewModel picks the medicine list, and its detail comes back as a
            // single MedicineResponseViewModel.
            var request = api.CreateDataRequest(user.Token, ByViewModel);
            var result = await api.PostAsync<MedicineResponseViewModel>(ApiLocation.Medicine, request);
            return result;
        }

        /// <summary>
        /// 用藥 - 新增/修改藥單
        /// </summary>
        /// <param name="ByViewModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse<string>> AddUpdateMedicine(IMedicineAddUpdateRequestViewModel ByViewModel)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            // As with the alarm save, one endpoint, MedUpdate, covers both add and change, and the
            // payload is typed by the interface IMedicineAddUpdateRequestViewModel.
            var request = api.CreateDataRequest(user.Token, ByViewModel);
            var result = await api.PostAsync<string>(ApiLocation.MedUpdate, request);
            return result;
        }

        /// <summary>
        /// 刪除藥單
        /// </summary>
        /// <param name="ByRowId"></param>
        /// <returns></returns>
        public static async Task<DataResponse<string>> DeleteMedicine(string ByRowId)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            // Deleting a list goes to MedDelete, which is a different endpoint from
            // DeleteMedicineAlarm, so the row id must be a medicine list's.
            var request = api.CreateDataRequest<string>(user.Token, ByRowId);
            var result = await api.PostAsync<string>(ApiLocation.MedDelete, request);
            return result;
        }

        /// <summary>
        /// 查詢有用藥資料的民眾
        /// </summary>
        /// <param name="ByViewModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse<MedicineRelativeListResponseViewModel>> RelativeList(MedicineRelativeListRequestViewModel ByViewModel)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            // The reply is one MedicineRelativeListResponseViewModel, not a List, shaped by what
            // the request view model carries.
            var request = api.CreateDataRequest(user.Token, ByViewModel);
            var result = await api.PostAsync<MedicineRelativeListResponseViewModel>(ApiLocation.RelativeList, request);
            return result;
        }

        /// <summary>
        /// 用藥回報(推播通知的已服用/延後/不需要)
        /// </summary>
        /// <param name="ByViewModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse> UpdateStatus(ComMemberMedicineAteRequestViewModel ByViewModel)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var request = api.CreateDataRequest(user.Token, ByViewModel);
            // The non-generic PostAsync is used here, so the caller gets a plain DataResponse with
            // no typed Data, unlike the saves above, which return DataResponse<string>.
            var result = await api.PostAsync(ApiLocation.UpdateMedicineStatus, request);
            return result;
        }
    }
}
