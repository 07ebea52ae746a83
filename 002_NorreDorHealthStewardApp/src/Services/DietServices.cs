/*
 * Wraps the server's diet endpoints: a day's records; adding, reading, updating and deleting a
 * meal entry; the food category and food lists; one food and its description; and the instant
 * summary and trend. Every method reads App.CurrentUser when it is called and builds a request
 * from its token plus any payload. It then awaits PostAsync against one ApiLocation and hands back
 * the response without inspecting it. The methods keep no state of their own, so they can be
 * called in any order, and the caller decides what a failed or unauthorized response means.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using NorreDor.HealthSteward.ViewModels;
using DralaTix.Net;

namespace NorreDor.HealthStewardApp.Services
{
    /// <summary>
    /// Diet record calls: each builds its own WebApiClient, sends the current user's token and
    /// returns the raw DataResponse. Saves and deletes carry the server's message in Data.
    /// </summary>
    public static class DietServices
    {
        /// <summary>
        /// 飲食-取得某日的飲食資料
        /// </summary>
        /// <param name="ByViewModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse<DietDateRecordResponseViewModel>> GetDateData(DietDateRequestViewModel ByViewModel)
        {
            var api = new WebApiClient();
            // App.CurrentUser is read at call time, and if it is null, user.Token throws a
            // NullReferenceException before anything is sent.
            var user = App.CurrentUser;
            // The view model goes in the request as the payload beside the token, and its type
            // argument is inferred from DietDateRequestViewModel.
            var request = api.CreateDataRequest(user.Token, ByViewModel);
            // The type argument fixes how Data is read; here it is a single
            // DietDateRecordResponseViewModel for the requested date.
            var result = await api.PostAsync<DietDateRecordResponseViewModel>(ApiLocation.DietDateData, request);
            return result;
        }

        /// <summary>
        /// 飲食-新增飲食記錄
        /// </summary>
        /// <param name="ByViewModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse<string>> AddDiet(DietAddRequestViewModel ByViewModel)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var request = api.CreateDataRequest(user.Token, ByViewModel);
            // Data is typed string, so an add hands the caller no record object back.
            var result = await api.PostAsync<string>(ApiLocation.DietAdd, request);
            return result;
        }

        /// <summary>
        /// 飲食-取得飲食
        /// </summary>
        /// <param name="ByRowId"></param>
        /// <returns></returns>
        public static async Task<DataResponse<DietMealTimeResponseViewModel>> GetDiet(string ByRowId)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            // The explicit <string> makes the bare row id the whole payload instead of a view
            // model. DeleteDiet, DietFoodList and GetFood send their ids the same way.
            var request = api.CreateDataRequest<string>(user.Token, ByRowId);
            var result = await api.PostAsync<DietMealTimeResponseViewModel>(ApiLocation.DietGet, request);
            return result;
        }

        /// <summary>
        /// 飲食-更新飲食
        /// </summary>
        /// <param name="ByViewModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse<string>> UpdateDiet(DietUpdateRequestViewModel ByViewModel)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var request = api.CreateDataRequest(user.Token, ByViewModel);
            // Updates post to DietUpdate, a separate endpoint from DietAdd, and take their own
            // request type.
            var result = await api.PostAsync<string>(ApiLocation.DietUpdate, request);
            return result;
        }

        /// <summary>
        /// 飲食-刪除飲食
        /// </summary>
        /// <param name="ByRowId"></param>
        /// <returns></returns>
        public static async Task<DataResponse<string>> DeleteDiet(string ByRowId)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var request = api.CreateDataRequest<string>(user.Token, ByRowId);
            var result = await api.PostAsync<string>(ApiLocation.DietDelete, request);
            return result;
        }

        /// <summary>
        /// 飲食-飲食分類列表
        /// </summary>
        /// <returns></returns>
        public static async Task<DataResponse<List<DietCategoryResponseViewModel>>> DietCategoryList()
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            // This request carries only the token, because the category list takes no payload.
            var request = api.CreateDataRequest(user.Token);
            var result = await api.PostAsync<List<DietCategoryResponseViewModel>>(ApiLocation.DietCategoryList, request);
            return result;
        }

        /// <summary>
        /// 飲食-某分類的食物資訊列表
        /// </summary>
        /// <param name="ByCategoryRowId"></param>
        /// <returns></returns>
        public static async Task<DataResponse<List<DietSubCategoryResponseViewModel>>> DietFoodList(string ByCategoryRowId)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            // The category row id is the only thing sent. The reply is a list of
            // DietSubCategoryResponseViewModel items, the same type GetDescription returns for a
            // single food.
            var request = api.CreateDataRequest<string>(user.Token, ByCategoryRowId);
            var result = await api.PostAsync<List<DietSubCategoryResponseViewModel>>(ApiLocation.DietFoodList, request);
            return result;
        }

        /// <summary>
        /// 飲食-取得食物
        /// </summary>
        /// <param name="BySubCategoryRowId"></param>
        /// <returns></returns>
        public static async Task<DataResponse<DietFoodResponseViewModel>> GetFood(string BySubCategoryRowId)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            // The sub-category row id selects one food, and the reply is a single
            // DietFoodResponseViewModel, not a list.
            var request = api.CreateDataRequest<string>(user.Token, BySubCategoryRowId);
            var result = await api.PostAsync<DietFoodResponseViewModel>(ApiLocation.DietGetFood, request);
            return result;
        }

        /// <summary>
        /// 飲食-食物的描述
        /// </summary>
        /// <param name="ByViewModel"></param>
        /// <returns></returns>
        public static async Task<DataResponse<DietSubCategoryResponseViewModel>> GetDescription(IDietDescRequestViewModel ByViewModel)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            // The payload is typed by the interface IDietDescRequestViewModel, so any view model
            // that implements it can be passed.
            var request = api.CreateDataRequest(user.Token, ByViewModel);
            var result = await api.PostAsync<DietSubCategoryResponseViewModel>(ApiLocation.DietDescription, request);
            return result;
        }

        /// <summary>
        /// 飲食-即時資料: the day's calories against the goal, and its meals
        /// </summary>
        public static async Task<DataResponse<DietInstantResponseViewModel>> GetInstantData(DietInstantRequestViewModel ByViewModel)
        {
            var api = new WebApiClient();
            // This follows the same flow as the methods above, but reads the token inline instead
            // of through a local.
            var request = api.CreateDataRequest(App.CurrentUser.Token, ByViewModel);
            return await api.PostAsync<DietInstantResponseViewModel>(ApiLocation.DietInstant, request);
        }

        /// <summary>
        /// 飲食-趨勢: each day's calories against the goal in the period
        /// </summary>
        public static async Task<DataResponse<DietTrendResponseViewModel>> GetTrendData(RecordTrendRequestViewModel ByViewModel)
        {
            var api = new WebApiClient();
            // The period is whatever the RecordTrendRequestViewModel carries, and it is sent
            // unchanged.
            var request = api.CreateDataRequest(App.CurrentUser.Token, ByViewModel);
            return await api.PostAsync<DietTrendResponseViewModel>(ApiLocation.DietTrend, request);
        }
    }
}
