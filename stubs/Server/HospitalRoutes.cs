// Part of the stand-in web API (see StewardServer.cs): the routes of the staff dashboard, the
// members' health alerts and how they were handled, and the matching of care-member applicants put
// up by other organizations. The alerts are the records of "HealthReminders" (AlarmSeq, MemberRowId,
// Rank 1 yellow / 2 red, CountType: the dashboard tile, Status 0 open / 1 handled, Details: the
// readings); their handling that of "ReminderHandles"; the phrases of handling "BasePhrases".
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;

namespace HealthSteward.Server
{
    public static class HospitalRoutes
    {
        private const string Reminders = "HealthReminders";
        private const string Applications = "CareMemberApplications";

        private static bool IsOpen(JObject ByReminder)
        {
            return ((int?)ByReminder["Status"] ?? 0) == 0;
        }

        /// <summary>
        /// The counts of the dashboard's tiles.
        /// </summary>
        [ApiRoute("api/Hospital/MainBoard")]
        public static Reply MainBoard(Call ByCall)
        {
            var Open = ByCall.Store.Find(Reminders, IsOpen);
            Func<HospitalInexCountType, int> People = Type => Open.Where(x => (string)x["CountType"] == Type.ToString()).Select(x => (string)x["MemberRowId"]).Distinct().Count();
            var Members = ByCall.Store.Find("Members");
            var Consults = ByCall.Store.Find("ConsultHeads");
            return Reply.Ok(new HospitalIndexResponeViewModel
            {
                RedCount = Open.Count(x => (int?)x["Rank"] == (int)ReminderRank.RedLight),
                YellowCount = Open.Count(x => (int?)x["Rank"] == (int)ReminderRank.YellowLight),
                BlueCount = People(HospitalInexCountType.BlueCount),
                ExpireCount = People(HospitalInexCountType.ExpireCount),
                ExpiringCount = People(HospitalInexCountType.ExpiringCount),
                NewQuestionCount = Consults.Count(x => x["Status"]?.ToObject<ConsultStatus?>() == ConsultStatus.New),
                NewAnswerCount = Consults.Count(x => x["Status"]?.ToObject<ConsultStatus?>() == ConsultStatus.Reply),
                AllMemberCount = Members.Count,
                APPMemberCount = Members.Count(x => !string.IsNullOrEmpty((string)x["AccountRowId"])),
                NewMemberCount = ByCall.Store.Find(Applications, x => (int?)x["Status"] == (int)MemberCareApplyStatus.Apply).Count,
                AdditionalMemberCount = Members.Count(x => (bool?)x["IsNeedComplete"] == true),
                MargeMemberCount = ByCall.Store.Find(Applications, x => (int?)x["Status"] == (int)MemberCareApplyStatus.Match).Count
            });
        }

        private static HealthReminderListViewModel ListItem(Store ByStore, JObject ByReminder)
        {
            var Result = ByReminder.ToObject<HealthReminderListViewModel>();
            var Member = Records.Member(ByStore, (string)ByReminder["MemberRowId"]);
            if (Member != null)
            {
                Result.MemberSeq = (long)Member["MemberSeq"];
                Result.MemberName = (string)Member["MemberName"];
                Result.MemberOld = (int?)Member["Age"] ?? 0;
                Result.MemberOrg = (string)Member["OrganizationName"];
                Result.ProfilePicture = (string)Member["ProfilePicture"];
            }
            return Result;
        }

        /// <summary>
        /// The open alerts of a level (HealthReminderRequestViewModel.Rank), newest first, a page.
        /// </summary>
        [ApiRoute("api/Hospital/GetReminderList")]
        public static Reply List(Call ByCall)
        {
            var Request = ByCall.DataAs<HealthReminderRequestViewModel>() ?? new HealthReminderRequestViewModel();
            var Found = ByCall.Store.Find(Reminders, x => IsOpen(x) && (int?)x["Rank"] == Request.Rank).OrderByDescending(x => (DateTime)x["ReminderDate"]);
            return Reply.Ok(Records.Page(Found, Request.PageIndex).Select(x => ListItem(ByCall.Store, x)).ToList());
        }

        /// <summary>
        /// The members with open alerts of a tile (HospitalInexCountType), with how many they have
        /// and the share of the member's alerts they are.
        /// </summary>
        [ApiRoute("api/Hospital/GetReminderListWithPeople")]
        public static Reply People(Call ByCall)
        {
            var Request = ByCall.DataAs<HealthReminderRequestViewModel>() ?? new HealthReminderRequestViewModel();
            var All = ByCall.Store.Find(Reminders);
            var People = All.Where(x => IsOpen(x) && (string)x["CountType"] == Request.HospitalInexCountType.ToString())
                .GroupBy(x => (string)x["MemberRowId"]).Select(x =>
                {
                    var Member = Records.Member(ByCall.Store, x.Key) ?? new JObject();
                    int Total = All.Count(y => (string)y["MemberRowId"] == x.Key);
                    return new HealthReminderPeopleListViewModel
                    {
                        MemberRowId = x.Key,
                        MemberSeq = (long?)Member["MemberSeq"] ?? 0,
                        MemberName = (string)Member["MemberName"],
                        MemberOld = (int?)Member["Age"] ?? 0,
                        MemberOrg = (string)Member["OrganizationName"],
                        ProfilePicture = (string)Member["ProfilePicture"],
                        ReminderCaseCount = x.Count(),
                        ReminderRate = 100f * x.Count() / Total
                    };
                });
            return Reply.Ok(Records.Page(People.Select(JObject.FromObject), Request.PageIndex));
        }

        /// <summary>
        /// A member's alerts (MemberRowId), newest first.
        /// </summary>
        [ApiRoute("api/Hospital/GetReminderDetail")]
        public static Reply Detail(Call ByCall)
        {
            var Request = ByCall.DataAs<HealthReminderRequestViewModel>() ?? new HealthReminderRequestViewModel();
            var Member = Records.Member(ByCall.Store, Request.MemberRowId);
            return Reply.Ok(ByCall.Store.Find(Reminders, x => (string)x["MemberRowId"] == (string)Member?["RowId"])
                .OrderByDescending(x => (DateTime)x["ReminderDate"]).Select(x =>
                {
                    var Result = x.ToObject<HealthReminderDetailViewModel>();
                    Result.MemberSeq = (long)Member["MemberSeq"];
                    return Result;
                }).ToList());
        }

        /// <summary>
        /// Handles alerts (HealthReminderUpdateViewModel: ReminderBodySeqs, status, Content): they
        /// take the status, and each handling is kept in "ReminderHandles".
        /// </summary>
        [ApiRoute("api/Hospital/UpdateReminderState")]
        public static Reply Update(Call ByCall)
        {
            var Request = ByCall.DataAs<HealthReminderUpdateViewModel>();
            var Seqs = Request?.ReminderBodySeqs ?? new List<long>();
            var Now = DateTime.Now;
            var Handled = ByCall.Store.Find(Reminders, x => Seqs.Contains((long)x["AlarmSeq"]));
            if (Handled.Count == 0)
                return Reply.Fail(HttpStatusCode.NotFound, "查無此提醒");
            ByCall.Store.Update(Reminders, x => Seqs.Contains((long)x["AlarmSeq"]), x =>
            {
                x["Status"] = Request.status;
                x["LastHandleDate"] = Now;
            });
            foreach (var LoopReminder in Handled)
            {
                ByCall.Store.Add("ReminderHandles", new JObject
                {
                    ["MemberRowId"] = LoopReminder["MemberRowId"],
                    ["SourceSeq"] = LoopReminder["AlarmSeq"],
                    ["HandleReminder"] = LoopReminder["ReminderContent"],
                    ["Notice"] = Request.Content,
                    ["ProcessDate"] = Now,
                    ["AccountRowId"] = Records.Me(ByCall)
                });
            }
            return Reply.Ok();
        }

        [ApiRoute("api/Hospital/GetBasePhraseMaster")]
        public static Reply Phrases(Call ByCall)
        {
            return Reply.Ok(ByCall.Store.Find("BasePhrases").Select(x => (string)x["Phrase"]).ToList());
        }

        private static IEnumerable<JObject> Handles(Call ByCall)
        {
            var Member = Records.Member(ByCall.Store, ByCall.DataAs<HealthReminderRequestViewModel>()?.MemberRowId);
            return ByCall.Store.Find("ReminderHandles", x => (string)x["MemberRowId"] == (string)Member?["RowId"]).OrderByDescending(x => (DateTime)x["ProcessDate"]);
        }

        /// <summary>
        /// How a member's alerts (MemberRowId) were handled, newest first.
        /// </summary>
        [ApiRoute("api/Hospital/GetReminderHandleRecord")]
        public static Reply HandleRecords(Call ByCall) => Reply.Ok(Handles(ByCall).ToList());

        [ApiRoute("api/Hospital/GetReminderLastHandleRecord")]
        public static Reply LastHandleRecord(Call ByCall) => Reply.Ok(Handles(ByCall).FirstOrDefault());

        private static MatchMemberResponseViewModel MatchItem(JObject ByApplication)
        {
            var Result = ByApplication.ToObject<MatchMemberResponseViewModel>();
            Result.Age = Records.AgeOf(ByApplication["BirthDate"]);
            return Result;
        }

        private static bool IsPutUp(JObject ByApplication)
        {
            int? Status = (int?)ByApplication["Status"];
            return Status == (int)MemberCareApplyStatus.Match || Status == (int)MemberCareApplyStatus.Matched;
        }

        /// <summary>
        /// The applicants put up for matching (NotMatchedListRequestViewModel: AddressArea, a page),
        /// with the areas they live in.
        /// </summary>
        [ApiRoute("api/Match/MemberList")]
        public static Reply MatchMembers(Call ByCall)
        {
            var Request = ByCall.DataAs<NotMatchedListRequestViewModel>() ?? new NotMatchedListRequestViewModel();
            var PutUp = ByCall.Store.Find(Applications, IsPutUp);
            var Found = PutUp.Where(x => string.IsNullOrEmpty(Request.AddressArea) || (string)x["AddressArea"] == Request.AddressArea).ToList();
            return Reply.Ok(new MatchMemberListResponseViewModel
            {
                AreaList = PutUp.Select(x => (string)x["AddressArea"]).Where(x => !string.IsNullOrEmpty(x)).Distinct().ToList(),
                MatchList = Found.Skip((Math.Max(Request.CurrentPage, 1) - 1) * Request.PageSize).Take(Request.PageSize).Select(MatchItem).ToList(),
                TotalPageCount = (Found.Count + Request.PageSize - 1) / Math.Max(Request.PageSize, 1)
            });
        }

        [ApiRoute("api/Match/AreaList")]
        public static Reply MatchAreas(Call ByCall)
        {
            return Reply.Ok(ByCall.Store.Find(Applications, IsPutUp).Select(x => (string)x["AddressArea"]).Where(x => !string.IsNullOrEmpty(x)).Distinct().ToList());
        }

        [ApiRoute("api/Match/GetMatchMember")]
        public static Reply MatchMember(Call ByCall)
        {
            string RowId = ByCall.DataAs<string>();
            var Found = ByCall.Store.Find(Applications, x => (string)x["RowId"] == RowId && IsPutUp(x)).FirstOrDefault();
            return Found == null ? Reply.Fail(HttpStatusCode.NotFound, "查無媒合資料") : Reply.Ok(MatchItem(Found));
        }

        /// <summary>
        /// The organization takes an applicant put up for matching (Data: the application's RowId).
        /// </summary>
        [ApiRoute("api/Match/DoMatchMember")]
        public static Reply DoMatchMember(Call ByCall)
        {
            string RowId = ByCall.DataAs<string>();
            int Count = ByCall.Store.Update(Applications, x => (string)x["RowId"] == RowId && (int?)x["Status"] == (int)MemberCareApplyStatus.Match, x =>
            {
                x["Status"] = (int)MemberCareApplyStatus.Matched;
                x["TransformMatchDateTime"] = DateTime.Now;
                x["MatchAccountRowId"] = Records.Me(ByCall);
            });
            return Count == 0 ? Reply.Fail(HttpStatusCode.NotFound, "媒合失敗") : Reply.Ok();
        }

        /// <summary>
        /// Undoes the organization's match of an applicant: put up for matching again.
        /// </summary>
        [ApiRoute("api/Match/CancelMatchMember")]
        public static Reply CancelMatchMember(Call ByCall)
        {
            string RowId = ByCall.DataAs<string>();
            int Count = ByCall.Store.Update(Applications, x => (string)x["RowId"] == RowId && (int?)x["Status"] == (int)MemberCareApplyStatus.Matched, x =>
            {
                x["Status"] = (int)MemberCareApplyStatus.Match;
                x["TransformMatchDateTime"] = null;
                x["MatchAccountRowId"] = null;
            });
            return Reply.Ok(Count > 0);
        }
    }
}
