// Part of the stand-in web API (see StewardServer.cs): the routes of the medicine list (藥單) and
// the medicine alarms: list, get, add or update, delete; the relatives who keep medicines; a dose
// reported taken, put off or skipped. Medicines and alarms are records of "Medicines" and
// "MedicineAlarms" that name their member by AccountRowId.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;

namespace HealthSteward.Server
{
    public static class MedicineRoutes
    {
        private const string Medicines = "Medicines";
        private const string Alarms = "MedicineAlarms";
        private const int PageSize = 20;

        /// <summary>
        /// The caller's alarms, each with its medicine's name and the next time it is due, the soonest
        /// first; and when the next of them is due.
        /// </summary>
        [ApiRoute("api/Medicine/AlarmList")]
        public static Reply AlarmList(Call ByCall)
        {
            string Owner = MeasureRoutes.AccountRowId(ByCall);
            var List = ByCall.Store.Find(Alarms, x => (string)x["AccountRowId"] == Owner).Select(x => Alarm(ByCall.Store, x)).OrderBy(x => x.NextTakeDateTime ?? DateTime.MaxValue).ToList();
            var Next = List.Select(x => x.NextTakeDateTime).FirstOrDefault(x => x.HasValue);
            return Reply.Ok(new MedicineAlarmListResponseViewModel { List = List, NextDateTime = Next, TimeSpan = Next.HasValue ? Next.Value - DateTime.Now : (TimeSpan?)null });
        }

        /// <summary>
        /// One alarm of the caller (MedicineAlarmRequestViewModel: RowId).
        /// </summary>
        [ApiRoute("api/Medicine/Alarm")]
        public static Reply GetAlarm(Call ByCall)
        {
            string RowId = ByCall.DataAs<MedicineAlarmRequestViewModel>()?.RowId;
            string Owner = MeasureRoutes.AccountRowId(ByCall);
            var Record = ByCall.Store.Find(Alarms, x => (string)x["RowId"] == RowId && (string)x["AccountRowId"] == Owner).FirstOrDefault();
            return Record == null ? Reply.Fail(HttpStatusCode.NotFound, "查無用藥提醒") : Reply.Ok(Alarm(ByCall.Store, Record));
        }

        /// <summary>
        /// Keeps the posted alarm (MedicineAlarmAddUpdateRequestViewModel), replacing the caller's one
        /// of the same RowId; the answer is its RowId.
        /// </summary>
        [ApiRoute("api/Medicine/AlarmUpdate")]
        public static Reply AddUpdateAlarm(Call ByCall)
        {
            var Result = Keep(ByCall, Alarms, ByCall.Data as JObject);
            if (Result.Status == HttpStatusCode.OK)
            {
                // The alarm's reminder that the push service would send, for the host's push command.
                Console.WriteLine("[push] to " + ByCall.Account["Account"] + ": 用藥提醒 (Taked, Delay, Cancel) "
                    + new JObject { ["DataType"] = nameof(PushNotificationDataType.TakeMeds), ["Data"] = (string)Result.Data }.ToString(Newtonsoft.Json.Formatting.None));
            }
            return Result;
        }

        [ApiRoute("api/Medicine/DeleteAlarm")]
        public static Reply DeleteAlarm(Call ByCall)
        {
            return Delete(ByCall, Alarms, "刪除失敗，請稍後再試");
        }

        /// <summary>
        /// A page of the caller's medicines (MedicineListRequestViewModel: CurrentPage from 1, and a
        /// Name they contain), by name.
        /// </summary>
        [ApiRoute("api/Medicine/MedicineList")]
        public static Reply MedicineList(Call ByCall)
        {
            var Request = ByCall.DataAs<MedicineListRequestViewModel>() ?? new MedicineListRequestViewModel();
            string Owner = MeasureRoutes.AccountRowId(ByCall);
            var All = ByCall.Store.Find(Medicines, x => (string)x["AccountRowId"] == Owner && (string.IsNullOrEmpty(Request.Name) || ((string)x["Name"] ?? "").Contains(Request.Name)))
                .OrderBy(x => (string)x["Name"]).ToList();
            int Page = Math.Max(1, Request.CurrentPage);
            return Reply.Ok(new JObject
            {
                ["List"] = new JArray(All.Skip((Page - 1) * PageSize).Take(PageSize)),
                ["PageCount"] = Math.Max(1, (All.Count + PageSize - 1) / PageSize)
            });
        }

        /// <summary>
        /// One medicine of the caller (MedicineRequestViewModel: RowId).
        /// </summary>
        [ApiRoute("api/Medicine/Medicine")]
        public static Reply GetMedicine(Call ByCall)
        {
            string RowId = ByCall.DataAs<MedicineRequestViewModel>()?.RowId;
            string Owner = MeasureRoutes.AccountRowId(ByCall);
            var Record = ByCall.Store.Find(Medicines, x => (string)x["RowId"] == RowId && (string)x["AccountRowId"] == Owner).FirstOrDefault();
            return Record == null ? Reply.Fail(HttpStatusCode.NotFound, "查無藥品資料") : Reply.Ok(Record);
        }

        /// <summary>
        /// Keeps the posted medicine (MedicineAddUpdateRequestViewModel) as one of the caller's own;
        /// a change that posts no photo keeps the stored one.
        /// </summary>
        [ApiRoute("api/Medicine/Update")]
        public static Reply AddUpdateMedicine(Call ByCall)
        {
            var Record = ByCall.Data as JObject;
            if (Record != null)
            {
                Record["MedicineType"] = (int)MedicineType.Member;
                Record["IsCustomMedicine"] = true;
                if (string.IsNullOrEmpty((string)Record["Photo"]))
                {
                    string Owner = MeasureRoutes.AccountRowId(ByCall);
                    Record["Photo"] = ByCall.Store.Find(Medicines, x => (string)x["RowId"] == (string)Record["RowId"] && (string)x["AccountRowId"] == Owner).Select(x => x["Photo"]).FirstOrDefault();
                }
            }
            return Keep(ByCall, Medicines, Record);
        }

        [ApiRoute("api/Medicine/Delete")]
        public static Reply DeleteMedicine(Call ByCall)
        {
            return Delete(ByCall, Medicines, "刪除失敗");
        }

        /// <summary>
        /// The other members who keep medicines (MedicineRelativeListRequestViewModel: CurrentPage),
        /// whom the caller may set an alarm for.
        /// </summary>
        [ApiRoute("api/Medicine/RelativeList")]
        public static Reply RelativeList(Call ByCall)
        {
            string Owner = MeasureRoutes.AccountRowId(ByCall);
            var Keepers = ByCall.Store.Find(Medicines).Select(x => (string)x["AccountRowId"]).Where(x => x != Owner).Distinct().ToList();
            var List = ByCall.Store.Find("Accounts", x => Keepers.Contains((string)x["AccountRowId"]))
                .Select(x => new MedicineRelativeResponseViewModel { Name = (string)x["Name"], RowId = (string)x["AccountRowId"] }).ToList();
            return Reply.Ok(new MedicineRelativeListResponseViewModel { List = List, TotalPageCount = 1 });
        }

        /// <summary>
        /// A dose of an alarm reported taken, put off or skipped (ComMemberMedicineAteRequestViewModel),
        /// kept in "MedicineAteRecords".
        /// </summary>
        [ApiRoute("api/Medicine/UpdateStatus")]
        public static Reply UpdateStatus(Call ByCall)
        {
            var Request = ByCall.DataAs<ComMemberMedicineAteRequestViewModel>();
            if (Request == null)
            {
                return Reply.Fail(HttpStatusCode.BadRequest, "沒有用藥回報");
            }
            ByCall.Store.Add("MedicineAteRecords", new JObject
            {
                ["AccountRowId"] = MeasureRoutes.AccountRowId(ByCall),
                ["AlarmRowId"] = Request.ComMemberMedicineAlarmRecordRowId,
                ["MedicineTakeType"] = (int)Request.MedicineTakeType,
                ["ReportDateTime"] = DateTime.Now
            });
            return Reply.Ok();
        }

        /// <summary>
        /// An alarm as the app shows it: with its medicine's name and photo and the next time it is due.
        /// </summary>
        private static MedicineAlarmResponseViewModel Alarm(Store ByStore, JObject ByRecord)
        {
            var Result = ByRecord.ToObject<MedicineAlarmResponseViewModel>();
            var Medicine = ByStore.Find(Medicines, x => (string)x["RowId"] == Result.MedicineRowId).FirstOrDefault();
            if (Medicine != null)
            {
                Result.Name = (string)Medicine["Name"];
                Result.MedicineType = Medicine["MedicineType"] == null ? MedicineType.Member : (MedicineType)(int)Medicine["MedicineType"];
            }
            Result.NextTakeDateTime = NextTake(Result, DateTime.Now);
            Result.NextTakeTime = Result.NextTakeDateTime.HasValue ? Result.NextTakeDateTime.Value.TimeOfDay : TimeSpan.Zero;
            return Result;
        }

        /// <summary>
        /// The first time of the alarm's day (the times of the day its frequency uses: 早午晚睡,
        /// 早午晚, 早晚 or 早; or every HourInterval hours from BeginTime to EndTime) after the moment,
        /// from its BeginDate on, on its week days when it keeps custom ones, within its Days unless
        /// it loops.
        /// </summary>
        private static DateTime? NextTake(MedicineAlarmResponseViewModel ByAlarm, DateTime ByNow)
        {
            var Times = new List<TimeSpan>();
            if (ByAlarm.FrequencyType == MedicineFrequencyType.NonBreaking && ByAlarm.HourInterval > 0 && ByAlarm.BeginTime.HasValue)
            {
                var End = ByAlarm.EndTime ?? new TimeSpan(23, 59, 0);
                for (var Time = ByAlarm.BeginTime.Value; Time <= End; Time = Time.Add(TimeSpan.FromHours(ByAlarm.HourInterval.Value)))
                    Times.Add(Time);
            }
            else
            {
                var Used = ByAlarm.FrequencyType == MedicineFrequencyType.FourTimes ? new[] { ByAlarm.Moring, ByAlarm.Noon, ByAlarm.Evening, ByAlarm.Night }
                    : ByAlarm.FrequencyType == MedicineFrequencyType.ThreeTimes ? new[] { ByAlarm.Moring, ByAlarm.Noon, ByAlarm.Evening }
                    : ByAlarm.FrequencyType == MedicineFrequencyType.TwoTimes ? new[] { ByAlarm.Moring, ByAlarm.Evening }
                    : ByAlarm.FrequencyType == MedicineFrequencyType.OneTimes ? new[] { ByAlarm.Moring } : new TimeSpan?[0];
                Times.AddRange(Used.Where(x => x.HasValue).Select(x => x.Value));
            }
            if (Times.Count == 0)
            {
                return null;
            }
            var Day = ByAlarm.BeginDate.Date > ByNow.Date ? ByAlarm.BeginDate.Date : ByNow.Date;
            for (int i = 0; i < 8; i++, Day = Day.AddDays(1))
            {
                if (!ByAlarm.IsLoop && ByAlarm.Days > 0 && Day >= ByAlarm.BeginDate.Date.AddDays(ByAlarm.Days))
                    return null;
                if (ByAlarm.IsCustom && ByAlarm.MedicineWeekDay.HasValue && !ByAlarm.MedicineWeekDay.Value.HasFlag(WeekDay(Day)))
                    continue;
                var First = Times.OrderBy(x => x).Select(x => Day.Add(x)).FirstOrDefault(x => x > ByNow);
                if (First != default(DateTime))
                    return First;
            }
            return null;
        }

        private static MedicineWeekDay WeekDay(DateTime ByDay)
        {
            return ByDay.DayOfWeek == DayOfWeek.Sunday ? MedicineWeekDay.Sunday : (MedicineWeekDay)(1 << ((int)ByDay.DayOfWeek - 1));
        }

        /// <summary>
        /// Keeps a posted record of the caller, replacing its record of the same RowId (a new RowId
        /// when it names none); the answer is the RowId.
        /// </summary>
        private static Reply Keep(Call ByCall, string ByCollection, JObject ByRecord)
        {
            if (ByRecord == null)
            {
                return Reply.Fail(HttpStatusCode.BadRequest, "沒有資料");
            }
            string Owner = MeasureRoutes.AccountRowId(ByCall);
            string RowId = (string)ByRecord["RowId"];
            if (string.IsNullOrEmpty(RowId))
            {
                RowId = Guid.NewGuid().ToString("N");
            }
            else if (ByCall.Store.Remove(ByCollection, x => (string)x["RowId"] == RowId && (string)x["AccountRowId"] == Owner) == 0)
            {
                return Reply.Fail(HttpStatusCode.NotFound, "查無此筆資料");
            }
            ByRecord["RowId"] = RowId;
            ByRecord["AccountRowId"] = Owner;
            ByCall.Store.Add(ByCollection, ByRecord);
            return Reply.Ok(RowId);
        }

        private static Reply Delete(Call ByCall, string ByCollection, string ByFailure)
        {
            string RowId = ByCall.DataAs<string>();
            string Owner = MeasureRoutes.AccountRowId(ByCall);
            return ByCall.Store.Remove(ByCollection, x => (string)x["RowId"] == RowId && (string)x["AccountRowId"] == Owner) > 0
                ? Reply.Ok() : Reply.Fail(HttpStatusCode.NotFound, ByFailure);
        }
    }
}
