using System;
using System.Threading.Tasks;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Sqlite;
using NorreDor.HealthStewardApp.Sqlite.Models;
using NorreDor.HealthStewardApp.ViewModels;
using DralaTix.Net;

namespace NorreDor.HealthStewardApp.Services
{
    /// <summary>
    /// Measurement calls. A reading goes to the cloud only when the user has allowed that kind of
    /// data to be kept there; otherwise it is kept in the user's database on the phone.
    /// </summary>
    public static class MeasureDataServices
    {
        /// <summary>
        /// 血壓 - 儲存
        /// </summary>
        /// <param name="ByViewModel"></param>
        /// <returns>Item1 為 true 時已送到雲端，Item2 是回應；false 時存於手機，Item2 為 null</returns>
        public static async Task<Tuple<bool, DataResponse>> SaveData(MeasureBloodPressureRequestViewModel ByViewModel)
        {
            if (!AllowSaveInCloud(AuthorizationItemType.BloodPressure))
            {
                await SaveLocal<AppBloodPressureRecord>(ByViewModel);
                return Tuple.Create<bool, DataResponse>(false, null);
            }
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var request = api.CreateDataRequest(user.Token, ByViewModel);
            var result = await api.PostAsync(ApiLocation.MeasureBloodPressureSave, request);
            return Tuple.Create(true, result);
        }

        /// <summary>
        /// 血糖 - 儲存
        /// </summary>
        /// <param name="ByViewModel"></param>
        /// <returns>Item1 為 true 時已送到雲端，Item2 是回應；false 時存於手機，Item2 為 null</returns>
        public static async Task<Tuple<bool, DataResponse>> SaveData(MeasureBloodGlucoseRequestViewModel ByViewModel)
        {
            if (!AllowSaveInCloud(AuthorizationItemType.BloodGlucose))
            {
                await SaveLocal<AppBloodGlucoseRecord>(ByViewModel);
                return Tuple.Create<bool, DataResponse>(false, null);
            }
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var request = api.CreateDataRequest(user.Token, ByViewModel);
            var result = await api.PostAsync(ApiLocation.MeasureBloodGlucoseSave, request);
            return Tuple.Create(true, result);
        }

        /// <summary>
        /// BMI - 儲存
        /// </summary>
        /// <param name="ByViewModel"></param>
        /// <returns>Item1 為 true 時已送到雲端，Item2 是回應；false 時存於手機，Item2 為 null</returns>
        public static async Task<Tuple<bool, DataResponse>> SaveData(MeasureBmiRequestViewModel ByViewModel)
        {
            if (!AllowSaveInCloud(AuthorizationItemType.BMI))
            {
                await SaveLocal<AppBmiRecord>(ByViewModel);
                return Tuple.Create<bool, DataResponse>(false, null);
            }
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var request = api.CreateDataRequest(user.Token, ByViewModel);
            var result = await api.PostAsync(ApiLocation.MeasureBmiSave, request);
            return Tuple.Create(true, result);
        }

        /// <summary>
        /// BMI (包含標準體重)：取得帳號最近的身高體重. Returns null when the page's authorization
        /// check fails or there is no record.
        /// </summary>
        /// <param name="ByPage"></param>
        /// <param name="ByRowId">帳號的 RowId，本人時為空字串</param>
        /// <returns></returns>
        public static async Task<MeasureBmiViewModel> GetBmiData(StandardPage ByPage, string ByRowId)
        {
            var api = new WebApiClient();
            var user = App.CurrentUser;
            var request = api.CreateDataRequest<string>(user.Token, ByRowId);
            var response = await api.PostAsync<MeasureBmiViewModel>(ApiLocation.BmiData, request);
            if (!await ByPage.CheckAuthorization(response))
                return null;
            return response.Data;
        }

        /// <summary>
        /// As WalkServices.AllowSaveInCloud, for the given kind of reading.
        /// </summary>
        private static bool AllowSaveInCloud(AuthorizationItemType ByItem)
        {
            return App.CurrentUser.CheckAuthorization(ByItem, AuthorizationType.AllowSaveInCloud);
        }

        /// <summary>
        /// Keeps the reading in the user's database; the record takes the properties it shares by
        /// name and type with the view model.
        /// </summary>
        private static async Task SaveLocal<TRecord>(object ByViewModel) where TRecord : class, new()
        {
            var record = new TRecord();
            Commons.CopyFromObject(ByViewModel, record);
            using (var connector = SQLiteConnector.CreateByUser())
            {
                await connector.Insert(record);
            }
        }
    }
}
