using System;
using System.Collections.Generic;
using System.Linq;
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
        /// 體溫 - 儲存 (a body temperature is always sent to the cloud)
        /// </summary>
        public static async Task<DataResponse> SaveData(MeasureBodyTemperatureResponseViewModel ByViewModel)
        {
            var api = new WebApiClient();
            var request = api.CreateDataRequest(App.CurrentUser.Token, ByViewModel);
            return await api.PostAsync(ApiLocation.BodyTemperatureSave, request);
        }

        /// <summary>
        /// 血壓列表: the readings of the member the request names (RowId; empty for the user), in
        /// the period of its MeasureTabType.
        /// </summary>
        public static Task<DataResponse<List<MeasureBloodPressureResponseViewModel>>> GetBloodPressureList(MeasureDataRequestViewModel ByViewModel)
        {
            return GetList<MeasureBloodPressureResponseViewModel>(ApiLocation.MeasureBloodPressureList, ByViewModel);
        }

        /// <summary>
        /// 血糖列表
        /// </summary>
        public static Task<DataResponse<List<MeasureBloodGlucoseResponseViewModel>>> GetBloodGlucoseList(MeasureDataRequestViewModel ByViewModel)
        {
            return GetList<MeasureBloodGlucoseResponseViewModel>(ApiLocation.MeasureBloodGlucoseList, ByViewModel);
        }

        /// <summary>
        /// BMI列表
        /// </summary>
        public static Task<DataResponse<List<MeasureBmiResponseViewModel>>> GetBmiList(MeasureDataRequestViewModel ByViewModel)
        {
            return GetList<MeasureBmiResponseViewModel>(ApiLocation.MeasureBmiList, ByViewModel);
        }

        /// <summary>
        /// 心電圖 - 日期/量測值列表
        /// </summary>
        public static Task<DataResponse<List<MeasureElectrocardiogramResponseViewModel>>> GetElectrocardiogramList(MeasureDataRequestViewModel ByViewModel)
        {
            return GetList<MeasureElectrocardiogramResponseViewModel>(ApiLocation.MeasureElectrocardiogramList, ByViewModel);
        }

        /// <summary>
        /// 心電圖 - 下載報表: the address of the report of the reading.
        /// </summary>
        public static async Task<DataResponse<string>> GetElectrocardiogramReport(string ByRowId)
        {
            var api = new WebApiClient();
            var request = api.CreateDataRequest(App.CurrentUser.Token, ByRowId);
            return await api.PostAsync<string>(ApiLocation.ElectrocardiogramReport, request);
        }

        /// <summary>
        /// 刪除一筆血壓、血糖或 BMI 量測 (by its RowId)
        /// </summary>
        public static async Task<DataResponse> DeleteData(MeasureDataType ByType, string ByRowId)
        {
            ApiLocation Location = ByType == MeasureDataType.BloodPressure ? ApiLocation.MeasureBloodPressureDelete
                : ByType == MeasureDataType.BloodGlucose ? ApiLocation.MeasureBloodGlucoseDelete : ApiLocation.MeasureBmiDelete;
            var api = new WebApiClient();
            var request = api.CreateDataRequest(App.CurrentUser.Token, ByRowId);
            return await api.PostAsync(Location, request);
        }

        /// <summary>
        /// 睡眠 - 即時資料: the sleep of the member (RowId; empty for the user) that ends on the date.
        /// </summary>
        public static async Task<DataResponse<SleepInstantViewModel>> GetSleepInstantData(SleepInstantRequestViewModel ByViewModel)
        {
            var api = new WebApiClient();
            var request = api.CreateDataRequest(App.CurrentUser.Token, ByViewModel);
            return await api.PostAsync<SleepInstantViewModel>(ApiLocation.SleepInstant, request);
        }

        /// <summary>
        /// The readings kept on the phone (see SaveLocal), newest first, as their view models.
        /// </summary>
        public static async Task<List<TViewModel>> GetLocalList<TRecord, TViewModel>(Func<TRecord, DateTime> ByMeasureDatetime) where TRecord : class, new() where TViewModel : new()
        {
            var result = new List<TViewModel>();
            using (var connector = SQLiteConnector.CreateByUser())
            {
                foreach (var record in (await connector.Query<TRecord>()).OrderByDescending(ByMeasureDatetime))
                {
                    var item = new TViewModel();
                    Commons.CopyFromObject(record, item);
                    result.Add(item);
                }
            }
            return result;
        }

        /// <summary>
        /// The first day of a period of the history pages: a week, one or three months back from
        /// today, or every day for All.
        /// </summary>
        public static DateTime GetBeginDate(MeasureTabType ByTabType)
        {
            switch (ByTabType)
            {
                case MeasureTabType.Week: return DateTime.Today.AddDays(-6);
                case MeasureTabType.Month: return DateTime.Today.AddMonths(-1);
                case MeasureTabType.ThreeMonths: return DateTime.Today.AddMonths(-3);
                default: return DateTime.MinValue;
            }
        }

        private static async Task<DataResponse<List<TModel>>> GetList<TModel>(ApiLocation ByLocation, MeasureDataRequestViewModel ByViewModel)
        {
            var api = new WebApiClient();
            var request = api.CreateDataRequest(App.CurrentUser.Token, ByViewModel);
            return await api.PostAsync<List<TModel>>(ByLocation, request);
        }

        /// <summary>
        /// As WalkServices.AllowSaveInCloud, for the given kind of reading.
        /// </summary>
        public static bool AllowSaveInCloud(AuthorizationItemType ByItem)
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
