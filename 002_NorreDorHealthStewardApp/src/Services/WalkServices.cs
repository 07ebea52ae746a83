/*
 * Gathers step data for the app. Day records come from the local SQLite step store, and step
 * uploads and queries for instant and trend walk data go to the web API with the current user's
 * token. Cloud saving is gated by AllowSaveInCloud, which needs a loaded user profile and write
 * authorization on step data. The nested Local class works only on the SQLite store and treats
 * each record's TotalSteps as a running total for the day.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

using Xamarin.Essentials;
using Xamarin.Forms;



using DralaTix;
using DralaTix.Net;

using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;


using NorreDor.HealthStewardApp.Sqlite;
using NorreDor.HealthStewardApp.Sqlite.Models;





namespace NorreDor.HealthStewardApp.Services
{
	public static class WalkServices
	{
		#region Public Methods

		/// <summary>
		/// False when no user profile is loaded, so CurrentUser is not consulted without one;
		/// otherwise the user's write permission on step data decides.
		/// </summary>
		public static bool AllowSaveInCloud
		{
			get
			{
				if (!App.HasUserProfile) return false;
				return App.CurrentUser.CheckAuthorization(
					AuthorizationItemType.StepData,
					AuthorizationType.Write);
			}
		}

		

		public static async Task<bool> SaveToOnline(List<ComStepCounterMaster> BySource)
		{
			// The profile check is repeated inside AllowSaveInCloud; either one failing returns
			// false before any request is built.
			if (!App.HasUserProfile) return false;
			if (!AllowSaveInCloud) return false;

			var _Token = App.CurrentUser.Token;

			var _List = new List<StepCounterRequestViewModel>();
			// Each record becomes one request item; an empty source list is still posted as an
			// empty batch.
			foreach (var _M in BySource)
			{
				var _Request = new StepCounterRequestViewModel();
				_Request.CopyFromObject(_M);
				// Assigned after CopyFromObject, so the step count sent is the record's TotalSteps
				// whatever the copy put into Step.
				_Request.Step = _M.TotalSteps;
				_List.Add(_Request);
			}

			var _Data = new StepCounterAddRequestViewModel();
			_Data.List = _List;
			_Data.DeviceId = DeviceInfo.DeviceIdentifier;
			// Device.RuntimePlatform is a string such as "Android"; a name that matches no member
			// of the enum falls back to None instead of failing.
			if (!Enum.TryParse(Device.RuntimePlatform, out RuntimePlatformType _Type))
				_Type = RuntimePlatformType.None;
			_Data.Platform = _Type;

			var _Client = new WebApiClient();
			var _Request2 = _Client.CreateDataRequest(_Token, _Data);
			var _Response = await _Client.PostAsync<bool>(ApiLocation.SaveWalkRecords, _Request2);

			// Only HTTP 200 counts as saved; the bool in the response body is not read.
			if (_Response.StatusCode != HttpStatusCode.OK) return false;

			return true;
		}


		/// <summary>
		/// 取得立即性健康資訊 by病患
		/// </summary>
		/// <param name="ByPatientRowId"></param>
		/// <returns></returns>
		public static async Task<DataResponse<WalkInstantResponseViewModel>> GetInstantDataAsync(string ByPatientRowId)
		{
			var _IsOnline = AllowSaveInCloud;

			var _Token = App.CurrentUser.Token;
			var _Data = new WalkInstantRequestViewModel();
			_Data.HospitalPatientRowId = ByPatientRowId;
			// Date part of the local current time, so the query is for today from midnight.
			_Data.QueryDate = DateTime.Now.Date;
			_Data.DeviceId = DeviceInfo.DeviceIdentifier;
			var _Client = new WebApiClient();
			var _Request = _Client.CreateDataRequest(_Token, _Data);
			var _Result = await _Client.PostAsync<WalkInstantResponseViewModel>(ApiLocation.WalkInstant, _Request);
			return _Result;
		}

		/// <summary>
		/// 取得走路趨勢資料 by病患, beginDate, endDate
		/// </summary>
		/// <param name="ByBegin"></param>
		/// <param name="ByEnd"></param>
		/// <param name="ByType"></param>
		/// <param name="ByPatientRowId"></param>
		/// <returns></returns>
		public static async Task<DataResponse<WalkTrendResponseViewModel>> GetTrendDataAsync(DateTime ByBegin, DateTime ByEnd, DateIntervalType ByType, string ByPatientRowId)
		{
			var _Token = App.CurrentUser.Token;
			var _Data = new RecordTrendRequestViewModel();
			_Data.HospitalPatientRowId = ByPatientRowId;
			_Data.DateInterval = ByType;
			_Data.SearchBeginDate = ByBegin;
			_Data.SearchEndDate = ByEnd;
			_Data.DeviceId = DeviceInfo.DeviceIdentifier;

			var _Client = new WebApiClient();
			var _Request = _Client.CreateDataRequest(_Token, _Data);
			var _Result = await _Client.PostAsync<WalkTrendResponseViewModel>(ApiLocation.WalkTrend, _Request);

			return _Result;
		}




		/// <summary>
		/// 取得走路步數(手機及其他裝置的最高步數) by查詢日
		/// </summary>
		/// <param name="ByNowDateTime"></param>
		/// <returns></returns>
		public static async Task<long> GetToalSteps(DateTime ByNowDateTime)
		{
			
			var _Connector = new StepSqliteConnector();
			var _Result = await _Connector.QueryAsync(ByNowDateTime.Date);

			// No records for the day give 0; otherwise the highest TotalSteps stored that day is
			// returned, e.g. records of 1200, 3400 and 2800 give 3400.
			if (_Result.Count == 0)
				return (0);

			var _TotalCount =
				(from _R in _Result
				 select _R.TotalSteps).Max();

			return (_TotalCount);
		}


		/// <summary>
		/// 取得活動時數 by傳遞日期（現在日期）
		/// </summary>
		/// <returns></returns>
		public static Task<double> GetWalkHours()
		{
			return Task.FromResult(1.0);
		}

		/// <summary>
		/// 取得活動時數 by指定日期
		/// </summary>
		/// <param name="d"></param>
		/// <returns></returns>
		public static Task<double> GetWalkHours(DateTime d)
		{
			return Task.FromResult(1.0);
		}




		/// <summary>
		/// 【非同步上傳HealthKit步數紀錄至雲端】
		/// </summary>
		/// <param name="ByViewModel"></param>
		/// <returns></returns>
		public static Task UploadStep(AppIosHealthKitStepViewModel ByViewModel)
        {
			try
			{
				var _Client = new WebApiClient();
				var _Request = _Client.CreateDataRequest(ByViewModel);
				
				// The post task is returned without being awaited, so the catch only sees
				// exceptions raised while building or starting the request; in that case a
				// completed task is returned instead.
				return (_Client.PostAsync(ApiLocation.UploadHealthKitStep, _Request));
			}
			catch (Exception ex)
			{
				ex.LogOfExceptionAsync();
			}
			
			return Task.FromResult(true);
        }

		#endregion 

		public static class Local
        {
			public static async Task<long> GetStepsByDate(DateTime ByDate)
            {
				long Steps = 0;

				var _Connector = new StepSqliteConnector();
				var _Result = await _Connector.QueryAsync(ByDate.Date);

				// Picks the most recently written record, not the largest: records written at
				// 09:00 with 3000 and 11:00 with 2500 return 2500. A null or empty result leaves
				// 0.
				if (_Result != null && _Result.Count > 0)
				{
					var _TotalCount =
						(from _R in _Result
						 orderby _R.WriteDateTime descending
						 select _R.TotalSteps).First();

					Steps = _TotalCount;
				}

				return Steps;
            }


			public static async Task<List<WalkBodyResponseViewModel>> GetStepsListByDate()
            {
				// Always today's local date, since the method takes no date argument.
				var _ByDate = DateTime.Now.Date;
				var StepsList = new List<WalkBodyResponseViewModel>();

				var _Connector = new StepSqliteConnector();
				var _Result = await _Connector.QueryAsync(_ByDate.Date);

				if (_Result != null && _Result.Count > 0)
				{
					// Groups today's records by the hour they were written, keeping the order in
					// which each hour first appears in the query result.
					var _TotalCount =
						from _R in _Result
						group _R by _R.WriteDateTime.Hour into g
						select new
						{
							Hour = g.Key,
							List = g.ToList()
						};

					foreach (var item in _TotalCount)
                    {
						// Each hour gets its highest total minus the highest total of all earlier
						// hours, e.g. hour 8 peaking at 1000 and hour 9 at 2500 give 1500 for hour
						// 9; the earliest hour subtracts 0 through DefaultIfEmpty. Hours with no
						// records get no entry.
						StepsList.Add(new WalkBodyResponseViewModel
						{
							Hour = item.Hour,
							TotalSteps = Convert.ToInt64(item.List.Max(x => x.TotalSteps)
								- _Result.Where(x => x.WriteDateTime.Hour < item.Hour)
									.Select(x => x.TotalSteps).DefaultIfEmpty(0).Max())
						});
                    }
				}

				return StepsList;
			}
        }
	}
}
