// Part of the stand-in web API (see StewardServer.cs): the personal dashboard: api/MainBoard
// (its blocks, in the account's order when it has saved one, and their data from the other
// areas' records) and api/MainBoard/Save.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;

namespace HealthSteward.Server
{
    public static class MainBoardRoutes
    {
        /// <summary>
        /// The dashboard: the account's blocks by Sort (but for those whose BindingProperty names
        /// data the account has none of), with what they show: the newest readings, the medicine
        /// alarms, the air near the posted position (WeatherAirRequestViewModel) and the
        /// care-member application in force, as those routes give them.
        /// </summary>
        [ApiRoute("api/MainBoard")]
        public static Reply MainBoard(Call ByCall)
        {
            var Application = CareMemberRoutes.ApplicationOf(ByCall);
            var Progress = Application?.ToObject<ApplyCareMemberProgressResponseViewModel>();
            if (Progress != null)
            {
                Progress.ApplyCareMemberRowId = (string)Application["RowId"];
                Progress.ApplyCareMemberStatus = (MemberCareApplyStatus)((int?)Application["Status"] ?? 0);
            }
            var Result = new MainBoardResponseViewModel
            {
                ApplyCareMemberStatus = Progress?.ApplyCareMemberStatus,
                ApplyCareMemberProgress = Progress,
                MeasureBloodPressure = Latest<MeasureBloodPressureResponseViewModel>(ByCall, "MeasureBloodPressures"),
                MeasureBloodSugar = Latest<MeasureBloodGlucoseResponseViewModel>(ByCall, "MeasureBloodGlucoses"),
                MeasureBmi = Latest<MeasureBmiResponseViewModel>(ByCall, "MeasureBmis"),
                MeasureElectrocardiogram = Latest<MeasureElectrocardiogramResponseViewModel>(ByCall, "MeasureElectrocardiograms"),
                Medicine = MedicineRoutes.AlarmList(ByCall).Data as MedicineAlarmListResponseViewModel,
                WeatherAqi = (WeatherAirRoutes.AirQuantity(ByCall).Data as JObject)?.ToObject<AirQuantityResponseViewModel>()
            };
            Result.MainBoardBlocks = Blocks(ByCall)
                .Where(x => string.IsNullOrEmpty(x.BindingProperty) || typeof(MainBoardResponseViewModel).GetProperty(x.BindingProperty)?.GetValue(Result) != null)
                .OrderBy(x => x.Sort).ToList();
            return Reply.Ok(Result);
        }

        /// <summary>
        /// Keeps the account's blocks as posted: their order (Sort) and which are shown (Enabled);
        /// a block not posted (the dashboard posts only those it shows) stays as it was.
        /// </summary>
        [ApiRoute("api/MainBoard/Save")]
        public static Reply Save(Call ByCall)
        {
            string AccountRowId = (string)ByCall.Account["AccountRowId"];
            var Posted = ByCall.DataAs<List<MainBoardBlockViewModel>>();
            var Kept = Blocks(ByCall).Where(x => !Posted.Any(p => p.RowId == x.RowId));
            ByCall.Store.Remove("MainBoardSettings", x => (string)x["AccountRowId"] == AccountRowId);
            ByCall.Store.Add("MainBoardSettings", new JObject { ["AccountRowId"] = AccountRowId, ["Blocks"] = JArray.FromObject(Posted.Concat(Kept)) });
            return Reply.Ok();
        }

        /// <summary>
        /// The newest record of the account in the collection of readings.
        /// </summary>
        private static T Latest<T>(Call ByCall, string ByCollection)
        {
            string AccountRowId = (string)ByCall.Account["AccountRowId"];
            var Record = ByCall.Store.Find(ByCollection, x => (string)x["AccountRowId"] == AccountRowId).OrderByDescending(x => (DateTime)x["MeasureDatetime"]).FirstOrDefault();
            return Record == null ? default(T) : Record.ToObject<T>();
        }

        /// <summary>
        /// The blocks the account saved ("MainBoardSettings"), else those of "MainBoardBlocks".
        /// </summary>
        private static List<MainBoardBlockViewModel> Blocks(Call ByCall)
        {
            string AccountRowId = (string)ByCall.Account["AccountRowId"];
            var Saved = ByCall.Store.Find("MainBoardSettings", x => (string)x["AccountRowId"] == AccountRowId).FirstOrDefault();
            return Saved == null
                ? ByCall.Store.Find("MainBoardBlocks").Select(x => x.ToObject<MainBoardBlockViewModel>()).ToList()
                : Saved["Blocks"].ToObject<List<MainBoardBlockViewModel>>();
        }
    }
}
