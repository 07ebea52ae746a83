// Part of the stand-in web API (see StewardServer.cs): the routes of walking: the step readings
// the phone uploads ("WalkRecords": each the day's count so far on a device at a moment, naming its
// member by AccountRowId), and from them a day's steps hour by hour and each day's steps against the
// account's StepsGoal.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;

namespace HealthSteward.Server
{
    public static class WalkRoutes
    {
        private const string Records = "WalkRecords";

        /// <summary>
        /// Keeps the uploaded readings (StepCounterAddRequestViewModel) of the caller.
        /// </summary>
        [ApiRoute("api/Walk/SaveRecords")]
        public static Reply SaveRecords(Call ByCall)
        {
            var Request = ByCall.DataAs<StepCounterAddRequestViewModel>();
            string Owner = MeasureRoutes.AccountRowId(ByCall);
            foreach (var Item in Request?.List ?? new List<StepCounterRequestViewModel>())
            {
                ByCall.Store.Add(Records, new JObject
                {
                    ["AccountRowId"] = Owner,
                    ["DeviceId"] = Request.DeviceId,
                    ["WriteDate"] = Item.WriteDate.Date,
                    ["WriteDateTime"] = Item.WriteDateTime,
                    ["Step"] = Item.Step
                });
            }
            return Reply.Ok(true);
        }

        /// <summary>
        /// A member's steps of the day (WalkInstantRequestViewModel: HospitalPatientRowId, empty for the
        /// caller): the goal, the count (the highest of its devices), the steps walked in each hour,
        /// and the account's height and weight.
        /// </summary>
        [ApiRoute("api/Walk/Instant")]
        public static Reply Instant(Call ByCall)
        {
            var Request = ByCall.DataAs<WalkInstantRequestViewModel>() ?? new WalkInstantRequestViewModel { QueryDate = DateTime.Today };
            string Owner = MeasureRoutes.OwnerOf(ByCall, Request.HospitalPatientRowId);
            var Day = ReadingsOf(ByCall.Store, Owner, Request.QueryDate.Date, Request.QueryDate.Date);
            var Hours = new List<WalkBodyResponseViewModel>();
            long Before = 0;
            foreach (var Hour in Day.GroupBy(x => x.Item1.Hour).OrderBy(x => x.Key))
            {
                long Count = Hour.Max(x => x.Item2);
                Hours.Add(new WalkBodyResponseViewModel { Hour = Hour.Key, TotalSteps = Math.Max(0, Count - Before) });
                Before = Math.Max(Before, Count);
            }
            var Account = MeasureRoutes.AccountOf(ByCall.Store, Owner);
            return Reply.Ok(new WalkInstantResponseViewModel
            {
                Goal = (long)MeasureRoutes.GoalOf(ByCall.Store, Owner, "StepsGoal"),
                Current = Before,
                Height = Account?["Height"] == null ? 0 : (double)Account["Height"],
                Weight = Account?["Weight"] == null ? 0 : (double)Account["Weight"],
                InstantList = Hours
            });
        }

        /// <summary>
        /// A member's steps of each day of the period that has readings (RecordTrendRequestViewModel),
        /// against the goal; the app sums them by week or month itself.
        /// </summary>
        [ApiRoute("api/Walk/Trend")]
        public static Reply Trend(Call ByCall)
        {
            var Request = ByCall.DataAs<RecordTrendRequestViewModel>() ?? new RecordTrendRequestViewModel();
            string Owner = MeasureRoutes.OwnerOf(ByCall, Request.HospitalPatientRowId);
            int Goal = (int)MeasureRoutes.GoalOf(ByCall.Store, Owner, "StepsGoal");
            var Days = ReadingsOf(ByCall.Store, Owner, Request.SearchBeginDate.Date, Request.SearchEndDate.Date)
                .GroupBy(x => x.Item1.Date).OrderBy(x => x.Key)
                .Select(x =>
                {
                    int Total = (int)x.Max(m => m.Item2);
                    return new WalkTrendItemResponseViewModel { Date = x.Key, Total = Total, Goal = Goal, Result = Total >= Goal ? WalkResult.MeetStandard : WalkResult.Insufficient };
                }).ToList();
            return Reply.Ok(new WalkTrendResponseViewModel { TotalPageCount = 1, DateInterval = Request.DateInterval, TrendList = Days });
        }

        /// <summary>
        /// The member's readings of the days: when each was taken and the day's count at that moment.
        /// </summary>
        private static List<Tuple<DateTime, long>> ReadingsOf(Store ByStore, string ByOwner, DateTime ByFrom, DateTime ByTo)
        {
            return ByStore.Find(Records, x => (string)x["AccountRowId"] == ByOwner && ((DateTime)x["WriteDate"]).Date >= ByFrom && ((DateTime)x["WriteDate"]).Date <= ByTo)
                .Select(x => Tuple.Create((DateTime)x["WriteDateTime"], (long)x["Step"])).ToList();
        }
    }
}
