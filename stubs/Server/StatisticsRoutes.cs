// Part of the stand-in web API (see StewardServer.cs): the statistics the citizen-card office reads:
// its dashboard, the members served (by kind, over the weeks, by age, disease and way of life), the
// use of the app over the months of this year, and the satisfaction with the consultations. All are
// counted from the records: "Members" (Kind: an IdentitySubType, Sex, Age, Diseases, Lifes,
// AdministrationDate), "CareMemberApplications", "Visits", "VisitSchedules", "CareCircles", the
// measurement routes' readings, "GovermentResources" (Counter) and "ConsultHeads" (RateScore).
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;

namespace HealthSteward.Server
{
    public static class StatisticsRoutes
    {
        private static readonly string[] MeasureCollections = { "MeasureBloodPressures", "MeasureBloodGlucoses", "MeasureBmis" };

        private static DateTime WeekStart(DateTime ByDate)
        {
            return ByDate.Date.AddDays(-(((int)ByDate.DayOfWeek + 6) % 7));
        }

        private static DateTime? JoinDate(JObject ByMember)
        {
            return (DateTime?)ByMember["AdministrationDate"] ?? (DateTime?)ByMember["ApplyDate"];
        }

        private static bool IsKind(JObject ByMember, IdentitySubType ByKind)
        {
            IdentitySubType Kind;
            return Enum.TryParse((string)ByMember["Kind"], out Kind) && Kind == ByKind;
        }

        private static IEnumerable<JObject> FinishedVisits(Store ByStore)
        {
            return ByStore.Find("Visits", x => (int?)x["VisitStatus"] == (int)VisitScheduleStatus.Finish);
        }

        private static IEnumerable<JObject> MissedSchedules(Store ByStore)
        {
            return ByStore.Find("VisitSchedules", x => (DateTime)x["ScheduleDate"] < DateTime.Today
                && (int?)x["Status"] != (int)VisitScheduleStatus.Finish && (int?)x["Status"] != (int)VisitScheduleStatus.Cancel);
        }

        private static List<int> Ratings(Store ByStore)
        {
            return ByStore.Find("ConsultHeads", x => ((int?)x["RateScore"] ?? 0) > 0).Select(x => (int)x["RateScore"]).ToList();
        }

        [ApiRoute("api/MainBoard/EvrivexMainBoard")]
        public static Reply MainBoard(Call ByCall)
        {
            var Store = ByCall.Store;
            var Members = Store.Find("Members");
            var Applications = Store.Find("CareMemberApplications");
            var Circles = Store.Find("CareCircles");
            var Ratings = StatisticsRoutes.Ratings(Store);
            int Followed = Circles.Select(x => (string)x["TracedAccountMasterRowId"]).Distinct().Count();
            return Reply.Ok(new EvrivexMainBoardResponseViewModel
            {
                TotalMemberCount = Members.Count,
                AppMemberCount = Members.Count(x => !string.IsNullOrEmpty((string)x["AccountRowId"])),
                NewMemberCount = Applications.Count(x => ((int?)x["AdministratorStatus"] ?? 0) == (int)MemberCareValidateResultStatus.None),
                ApplyingCareMemberCount = Applications.Count(x => (int?)x["Status"] == (int)MemberCareApplyStatus.Apply),
                MeasureCount = MeasureCollections.Sum(x => Store.Find(x).Count),
                StationAbnormalCount = Store.Find("HealthStations", x => (bool?)x["Abnormal"] == true).Count,
                ResourceOpenCount = Store.Find("GovermentResources").Sum(x => (int?)x["Counter"] ?? 0),
                HospitalChangeCount = Applications.Count(x => (int?)x["Status"] == (int)MemberCareApplyStatus.CheckSuccess),
                VisitedCount = FinishedVisits(Store).Count(),
                NoVisitCount = MissedSchedules(Store).Count(),
                FollowCount = Circles.Count,
                FollowedCount = Followed,
                FollowedRate = Members.Count == 0 ? 0 : Math.Round(100.0 * Followed / Members.Count, 2),
                TotalQuestionCount = Store.Find("ConsultHeads").Count,
                QuestionRatingCount = Ratings.Count,
                SatisfactionScore = Ratings.Count == 0 ? 0 : Math.Round(Ratings.Average(), 1)
            });
        }

        /// <summary>
        /// The members by kind, all of them and those who use the app.
        /// </summary>
        [ApiRoute("api/Statistics/MemberCount")]
        public static Reply MemberCount(Call ByCall)
        {
            var Members = ByCall.Store.Find("Members");
            Func<IEnumerable<JObject>, List<MemberCountByIdentityResponseViewModel>> ByKind = Found =>
                new[] { IdentitySubType.NormalMember, IdentitySubType.LongDistanceMember, IdentitySubType.CareMember }
                .Select(x => new MemberCountByIdentityResponseViewModel { IdentitySubType = x, Count = Found.Count(y => IsKind(y, x)) }).ToList();
            return Reply.Ok(new MemberCountViewModel
            {
                AllMemberList = ByKind(Members),
                AppMemberList = ByKind(Members.Where(x => !string.IsNullOrEmpty((string)x["AccountRowId"])))
            });
        }

        /// <summary>
        /// The members of each kind at the end of each of the last eight weeks (week 1 the oldest),
        /// and those who joined this week and last.
        /// </summary>
        [ApiRoute("api/Statistics/MemberTrend")]
        public static Reply MemberTrend(Call ByCall)
        {
            var Members = ByCall.Store.Find("Members");
            var ThisWeek = WeekStart(DateTime.Today);
            Func<IdentitySubType, List<Tuple<int, int>>> Weeks = Kind => Enumerable.Range(1, 8)
                .Select(x => Tuple.Create(x, Members.Count(y => IsKind(y, Kind) && JoinDate(y) < ThisWeek.AddDays(7 * (x - 7))))).ToList();
            return Reply.Ok(new MemberTrendViewModel
            {
                MemberCountThisWeek = Members.Count(x => JoinDate(x) >= ThisWeek),
                MemberCountLastWeek = Members.Count(x => JoinDate(x) >= ThisWeek.AddDays(-7) && JoinDate(x) < ThisWeek),
                NormalMemberCountList = Weeks(IdentitySubType.NormalMember),
                LongDistanceMemberCountList = Weeks(IdentitySubType.LongDistanceMember),
                CareMemberCountList = Weeks(IdentitySubType.CareMember)
            });
        }

        private static AgeRange AgeRangeOf(int ByAge)
        {
            return ByAge < 20 ? AgeRange.BelowTwenty : ByAge >= 60 ? AgeRange.SixtyAndAbove : (AgeRange)(ByAge / 10);
        }

        /// <summary>
        /// The men and the women by age, by disease and by way of life.
        /// </summary>
        [ApiRoute("api/Statistics/MemberGroup")]
        public static Reply MemberGroup(Call ByCall)
        {
            var Members = ByCall.Store.Find("Members");
            var Male = Members.Where(x => (string)x["MemberSex"] == "男").ToList();
            var Female = Members.Where(x => (string)x["MemberSex"] == "女").ToList();
            Func<List<JObject>, List<MemberCountByAgeResponseViewModel>> Ages = Found => Enum.GetValues(typeof(AgeRange)).Cast<AgeRange>().Where(x => x != AgeRange.None)
                .Select(x => new MemberCountByAgeResponseViewModel { AgeRangeType = x, Count = Found.Count(y => AgeRangeOf((int?)y["Age"] ?? 0) == x) }).ToList();
            Func<List<JObject>, string, string, int> Having = (Found, Field, Name) => Found.Count(y => (y[Field] ?? new JArray()).Values<string>().Contains(Name));
            Func<List<JObject>, List<MemberCountByDiseaseResponseViewModel>> Diseases = Found => Enum.GetValues(typeof(DiseaseType)).Cast<DiseaseType>().Where(x => x != DiseaseType.None).Distinct()
                .Select(x => new MemberCountByDiseaseResponseViewModel { DiseaseType = x, Count = Having(Found, "Diseases", x.ToString()) }).ToList();
            Func<List<JObject>, List<MemberCountByLifeResponseViewModel>> Lifes = Found => Enum.GetValues(typeof(LifeType)).Cast<LifeType>().Where(x => x != LifeType.None)
                .Select(x => new MemberCountByLifeResponseViewModel { LifeType = x, Count = Having(Found, "Lifes", x.ToString()) }).ToList();
            return Reply.Ok(new MemberGroupViewModel
            {
                MaleAgeList = Ages(Male),
                FemaleAgeList = Ages(Female),
                MaleDiseaseList = Diseases(Male),
                FemaleDiseaseList = Diseases(Female),
                MaleLifeList = Lifes(Male),
                FemaleLifeList = Lifes(Female)
            });
        }

        /// <summary>
        /// Counts of each month of this year (Month 1 to 12) of the dates of the records.
        /// </summary>
        private static List<DataCountResponseViewModel> Months(IEnumerable<DateTime?> ByDates)
        {
            var InYear = ByDates.Where(x => x.HasValue && x.Value.Year == DateTime.Today.Year).Select(x => x.Value.Month).ToList();
            return Enumerable.Range(1, 12).Select(x => new DataCountResponseViewModel { Month = x, Count = InYear.Count(y => y == x) }).ToList();
        }

        /// <summary>
        /// The use of this year, month by month: readings by kind, the resources opened (their
        /// counters, in this month), the visits made and missed, the followings made and the
        /// relatives followed.
        /// </summary>
        [ApiRoute("api/Statistics/UsageRate")]
        public static Reply UsageRate(Call ByCall)
        {
            var Store = ByCall.Store;
            var Circles = Store.Find("CareCircles");
            var ThisWeek = WeekStart(DateTime.Today);
            var Kinds = new Dictionary<MeasureDataType, string>
            {
                { MeasureDataType.BloodPressure, "MeasureBloodPressures" },
                { MeasureDataType.BloodGlucose, "MeasureBloodGlucoses" },
                { MeasureDataType.Bmi, "MeasureBmis" }
            };
            var Resources = new JObject();
            foreach (var LoopCategory in Store.Find("GovermentResources").GroupBy(x => (string)x["Category"]))
            {
                var Counts = Months(new DateTime?[0]);
                Counts[DateTime.Today.Month - 1].Count = LoopCategory.Sum(x => (int?)x["Counter"] ?? 0);
                Resources[LoopCategory.Key] = JArray.FromObject(Counts);
            }
            return Reply.Ok(new JObject
            {
                ["MeasureCountList"] = JObject.FromObject(Kinds.ToDictionary(x => x.Key.ToString(), x => Months(Store.Find(x.Value).Select(y => (DateTime?)y["MeasureDatetime"])))),
                ["ResourceCountList"] = Resources,
                ["VisitedCountList"] = JArray.FromObject(Months(FinishedVisits(Store).Select(x => (DateTime?)x["BeginDatetime"]))),
                ["NoVisitCountList"] = JArray.FromObject(Months(MissedSchedules(Store).Select(x => (DateTime?)x["ScheduleDate"]))),
                ["FollowCountList"] = JArray.FromObject(Months(Circles.Select(x => (DateTime?)x["CreateDate"]))),
                ["FollowedCountList"] = JArray.FromObject(Months(Circles.GroupBy(x => (string)x["TracedAccountMasterRowId"]).Select(x => x.Min(y => (DateTime?)y["CreateDate"])))),
                ["FollowedCountThisWeek"] = Circles.Count(x => (DateTime?)x["CreateDate"] >= ThisWeek),
                ["FollowedCountLastWeek"] = Circles.Count(x => (DateTime?)x["CreateDate"] >= ThisWeek.AddDays(-7) && (DateTime?)x["CreateDate"] < ThisWeek)
            });
        }

        [ApiRoute("api/Statistics/SatisfactionScore")]
        public static Reply SatisfactionScore(Call ByCall)
        {
            var Ratings = StatisticsRoutes.Ratings(ByCall.Store);
            return Reply.Ok(new SatisfactionScoreViewModel
            {
                QuestionCount = ByCall.Store.Find("ConsultHeads").Count,
                RatingCount = Ratings.Count,
                AverageScore = Ratings.Count == 0 ? 0 : Math.Round(Ratings.Average(), 1)
            });
        }

        /// <summary>
        /// How many ratings each score (1 to 5 stars) got.
        /// </summary>
        [ApiRoute("api/Statistics/SatisfactionCount")]
        public static Reply SatisfactionCount(Call ByCall)
        {
            var Ratings = StatisticsRoutes.Ratings(ByCall.Store);
            return Reply.Ok(Enumerable.Range(1, 5).Select(x => Tuple.Create(x, Ratings.Count(y => y == x))).ToList());
        }
    }
}
