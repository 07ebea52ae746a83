// Part of the stand-in web API (see StewardServer.cs): the routes of the measurements: blood
// pressure, blood glucose, BMI and body temperature (save, update, list, delete), the latest height
// and weight, the electrocardiograms and their reports, and a night's sleep. Each reading is a record
// of its collection that names its member by AccountRowId.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;

namespace HealthSteward.Server
{
    public static class MeasureRoutes
    {
        private const string BloodPressures = "MeasureBloodPressures";
        private const string BloodGlucoses = "MeasureBloodGlucoses";
        private const string Bmis = "MeasureBmis";
        private const string BodyTemperatures = "MeasureBodyTemperatures";
        private const string Electrocardiograms = "MeasureElectrocardiograms";
        private const string Sleeps = "Sleeps";

        [ApiRoute("api/MeasureData/SaveBloodPressure")]
        public static Reply SaveBloodPressure(Call ByCall) => Save(ByCall, BloodPressures);

        [ApiRoute("api/MeasureData/UpdateBloodPressure")]
        public static Reply UpdateBloodPressure(Call ByCall) => Save(ByCall, BloodPressures);

        [ApiRoute("api/MeasureData/SaveBloodGlucose")]
        public static Reply SaveBloodGlucose(Call ByCall) => Save(ByCall, BloodGlucoses);

        [ApiRoute("api/MeasureData/UpdateBloodGlucose")]
        public static Reply UpdateBloodGlucose(Call ByCall) => Save(ByCall, BloodGlucoses);

        [ApiRoute("api/MeasureData/SaveBmi")]
        public static Reply SaveBmi(Call ByCall) => Save(ByCall, Bmis);

        [ApiRoute("api/MeasureData/UpdateBmi")]
        public static Reply UpdateBmi(Call ByCall) => Save(ByCall, Bmis);

        [ApiRoute("api/MeasureData/SaveBodyTemperature")]
        public static Reply SaveBodyTemperature(Call ByCall) => Save(ByCall, BodyTemperatures);

        [ApiRoute("api/MeasureData/BloodPressureList")]
        public static Reply BloodPressureList(Call ByCall) => List(ByCall, BloodPressures);

        [ApiRoute("api/MeasureData/BloodGlucoseList")]
        public static Reply BloodGlucoseList(Call ByCall) => List(ByCall, BloodGlucoses);

        [ApiRoute("api/MeasureData/BmiList")]
        public static Reply BmiList(Call ByCall) => List(ByCall, Bmis);

        [ApiRoute("api/MeasureData/ElectrocardiogramList")]
        public static Reply ElectrocardiogramList(Call ByCall) => List(ByCall, Electrocardiograms);

        [ApiRoute("api/MeasureData/DeleteBloodPressure")]
        public static Reply DeleteBloodPressure(Call ByCall) => Delete(ByCall, BloodPressures);

        [ApiRoute("api/MeasureData/DeleteBloodGlucose")]
        public static Reply DeleteBloodGlucose(Call ByCall) => Delete(ByCall, BloodGlucoses);

        [ApiRoute("api/MeasureData/DeleteBmi")]
        public static Reply DeleteBmi(Call ByCall) => Delete(ByCall, Bmis);

        /// <summary>
        /// The latest height and weight of the member (Data: its AccountRowId; empty for the caller):
        /// the newest BMI reading, else the height and weight of the account.
        /// </summary>
        [ApiRoute("api/MeasureData/BmiData")]
        public static Reply BmiData(Call ByCall)
        {
            string Owner = OwnerOf(ByCall, ByCall.DataAs<string>());
            var Latest = ByCall.Store.Find(Bmis, x => (string)x["AccountRowId"] == Owner).OrderByDescending(x => (DateTime)x["MeasureDatetime"]).FirstOrDefault();
            if (Latest != null)
            {
                return Reply.Ok(Latest);
            }
            var Account = AccountOf(ByCall.Store, Owner);
            return Account == null ? Reply.Ok() : Reply.Ok(new JObject { ["Height"] = (string)Account["Height"], ["Weight"] = (string)Account["Weight"] });
        }

        /// <summary>
        /// The address of an electrocardiogram's report (Data: the reading's RowId).
        /// </summary>
        [ApiRoute("api/MeasureData/ElectrocardiogramReport")]
        public static Reply ElectrocardiogramReport(Call ByCall)
        {
            string RowId = ByCall.DataAs<string>();
            var Record = ByCall.Store.Find(Electrocardiograms, x => (string)x["RowId"] == RowId).FirstOrDefault();
            return Record == null ? Reply.Fail(HttpStatusCode.NotFound, "查無心電圖資料") : Reply.Ok((string)Record["ReportPath"]);
        }

        /// <summary>
        /// The member's sleep that ended on the date asked (SleepInstantRequestViewModel); no data when
        /// there is none.
        /// </summary>
        [ApiRoute("api/Sleep/Instant")]
        public static Reply SleepInstant(Call ByCall)
        {
            var Request = ByCall.DataAs<SleepInstantRequestViewModel>();
            string Owner = OwnerOf(ByCall, Request.RowId);
            return Reply.Ok(ByCall.Store.Find(Sleeps, x => (string)x["AccountRowId"] == Owner && ((DateTime)x["EndDateTime"]).Date == Request.QueryDate.Date).FirstOrDefault());
        }

        /// <summary>
        /// Keeps the posted reading. A RowId of a reading kept before replaces it; the AccountRowId of
        /// another account (a relative's, for whom the caller adds one) makes a new reading of that
        /// account; otherwise it is a new reading of the caller. The answer is the reading's RowId.
        /// </summary>
        private static Reply Save(Call ByCall, string ByCollection)
        {
            if (!(ByCall.Data is JObject Record))
            {
                return Reply.Fail(HttpStatusCode.BadRequest, "沒有量測資料");
            }
            string RowId = (string)Record["RowId"];
            string Owner = AccountRowId(ByCall);
            var Kept = string.IsNullOrEmpty(RowId) ? null : ByCall.Store.Find(ByCollection, x => (string)x["RowId"] == RowId).FirstOrDefault();
            if (Kept != null)
            {
                Owner = (string)Kept["AccountRowId"];
                ByCall.Store.Remove(ByCollection, x => (string)x["RowId"] == RowId);
            }
            else if (!string.IsNullOrEmpty(RowId) && AccountOf(ByCall.Store, RowId) != null)
            {
                Owner = RowId;
                RowId = null;
            }
            if (string.IsNullOrEmpty(RowId))
            {
                RowId = Guid.NewGuid().ToString("N");
            }
            Record["RowId"] = RowId;
            Record["ExamineRowId"] = RowId;
            Record["AccountRowId"] = Owner;
            if (Record["MeasureDatetime"] != null && Record["MeasureDatetime"].Type == JTokenType.Date)
            {
                Record["MeasureDate"] = ((DateTime)Record["MeasureDatetime"]).Date;
            }
            ByCall.Store.Add(ByCollection, Record);
            return Reply.Ok(RowId);
        }

        /// <summary>
        /// The readings of the member (MeasureDataRequestViewModel: RowId, empty for the caller) in the
        /// period of its MeasureTabType, newest first.
        /// </summary>
        private static Reply List(Call ByCall, string ByCollection)
        {
            var Request = ByCall.DataAs<MeasureDataRequestViewModel>() ?? new MeasureDataRequestViewModel();
            string Owner = OwnerOf(ByCall, Request.RowId);
            DateTime From = BeginDate(Request.MeasureTabType);
            return Reply.Ok(ByCall.Store.Find(ByCollection, x => (string)x["AccountRowId"] == Owner && (DateTime)x["MeasureDatetime"] >= From)
                .OrderByDescending(x => (DateTime)x["MeasureDatetime"]).ToList());
        }

        /// <summary>
        /// Deletes the caller's reading (Data: its RowId).
        /// </summary>
        private static Reply Delete(Call ByCall, string ByCollection)
        {
            string RowId = ByCall.DataAs<string>();
            string Owner = AccountRowId(ByCall);
            return ByCall.Store.Remove(ByCollection, x => (string)x["RowId"] == RowId && (string)x["AccountRowId"] == Owner) > 0
                ? Reply.Ok() : Reply.Fail(HttpStatusCode.NotFound, "查無此筆量測資料");
        }

        /// <summary>
        /// The first day of a period of the history pages: a week, one or three months back from
        /// today, or every day.
        /// </summary>
        private static DateTime BeginDate(MeasureTabType ByTabType)
        {
            switch (ByTabType)
            {
                case MeasureTabType.Week: return DateTime.Today.AddDays(-6);
                case MeasureTabType.Month: return DateTime.Today.AddMonths(-1);
                case MeasureTabType.ThreeMonths: return DateTime.Today.AddMonths(-3);
                default: return DateTime.MinValue;
            }
        }

        /// <summary>
        /// The caller's AccountRowId.
        /// </summary>
        internal static string AccountRowId(Call ByCall)
        {
            return (string)ByCall.Account["AccountRowId"];
        }

        /// <summary>
        /// The account of the member a request names (staff name a "Members" record by its RowId, a
        /// relative an account by its AccountRowId); the caller when it names none.
        /// </summary>
        internal static string OwnerOf(Call ByCall, string ByRowId)
        {
            if (string.IsNullOrEmpty(ByRowId))
            {
                return AccountRowId(ByCall);
            }
            return ByCall.Store.Find("Members", x => (string)x["RowId"] == ByRowId).Select(x => (string)x["AccountRowId"]).FirstOrDefault() ?? ByRowId;
        }

        /// <summary>
        /// The record of the account, as it is now in "Accounts".
        /// </summary>
        internal static JObject AccountOf(Store ByStore, string ByAccountRowId)
        {
            return ByStore.Find("Accounts", x => (string)x["AccountRowId"] == ByAccountRowId).FirstOrDefault();
        }

        /// <summary>
        /// A goal of the account (StepsGoal, CalorieGoal): as the account keeps it, else as
        /// "MemberGoals" does; 0 when neither has one.
        /// </summary>
        internal static double GoalOf(Store ByStore, string ByAccountRowId, string ByGoal)
        {
            var Value = AccountOf(ByStore, ByAccountRowId)?[ByGoal] ?? ByStore.Find("MemberGoals", x => (string)x["AccountRowId"] == ByAccountRowId).FirstOrDefault()?[ByGoal];
            return Value == null || Value.Type == JTokenType.Null ? 0 : (double)Value;
        }
    }
}
