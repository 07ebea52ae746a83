// Part of the stand-in web API (see StewardServer.cs): the routes of the care circle (親友): the
// relatives I follow and those who follow me, what a follower may do, following by a relative's
// code (關注碼), and the relatives' alerts and readings. A following is a record of "CareCircles"
// (AccountMasterRowId: the follower, TracedAccountMasterRowId: the one followed, AuthFunctoin: the
// CareCircleAuthorizationType bits the followed one allows); a code one of "TraceCodes" (Code,
// AccountRowId, ExpiredDateTime). Alerts are the members' "HealthReminders", readings those of the
// measurement routes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;

namespace HealthSteward.Server
{
    public static class CareCircleRoutes
    {
        private const string Circles = "CareCircles";
        private const int CodeMinutes = 10;

        /// <summary>
        /// A following with the names, picture and data permissions of the people in it.
        /// </summary>
        private static JObject Following(Store ByStore, JObject ByCircle, bool ByShowFollower)
        {
            var Follower = Records.Account(ByStore, (string)ByCircle["AccountMasterRowId"]) ?? new JObject();
            var Followed = Records.Account(ByStore, (string)ByCircle["TracedAccountMasterRowId"]) ?? new JObject();
            var Shown = ByShowFollower ? Follower : Followed;
            ByCircle["AccountName"] = Follower["Name"];
            ByCircle["TracedAccountName"] = (string)ByCircle["Appellation"] ?? (string)Followed["Name"];
            ByCircle["TracedMemberName"] = Followed["Name"];
            ByCircle["MemberName"] = Shown["Name"];
            ByCircle["ProfilePicture"] = Shown["ProfilePicture"];
            // What the follower may do with each kind of the followed one's data: change it
            // (AllowDataChanged) where the followed one keeps it in the cloud.
            var Items = (Followed["AuthorizationItems"] as JObject ?? new JObject()).Properties()
                .ToDictionary(x => x.Name, x => x.Value.ToObject<AuthorizationType>());
            ByCircle["AccountAuthTypes"] = JObject.FromObject(Items.ToDictionary(x => x.Key, x => x.Value.HasFlag(AuthorizationType.AllowSaveInCloud) ? x.Value | AuthorizationType.AllowDataChanged : x.Value));
            return ByCircle;
        }

        /// <summary>
        /// The relatives I follow.
        /// </summary>
        [ApiRoute("api/CareCircle/TracedCareCircleData")]
        public static Reply Traced(Call ByCall)
        {
            string Me = Records.Me(ByCall);
            return Reply.Ok(ByCall.Store.Find(Circles, x => (string)x["AccountMasterRowId"] == Me).Select(x => Following(ByCall.Store, x, false)).ToList());
        }

        /// <summary>
        /// Those who follow me.
        /// </summary>
        [ApiRoute("api/CareCircle/TraceMeCareCircleData")]
        public static Reply TraceMe(Call ByCall)
        {
            string Me = Records.Me(ByCall);
            return Reply.Ok(ByCall.Store.Find(Circles, x => (string)x["TracedAccountMasterRowId"] == Me).Select(x => Following(ByCall.Store, x, true)).ToList());
        }

        /// <summary>
        /// One following of mine (Data: its RowId), with its follower shown.
        /// </summary>
        [ApiRoute("api/CareCircle/GetData")]
        public static Reply ByRowId(Call ByCall)
        {
            string RowId = ByCall.DataAs<string>();
            string Me = Records.Me(ByCall);
            var Found = ByCall.Store.Find(Circles, x => (string)x["RowId"] == RowId && ((string)x["TracedAccountMasterRowId"] == Me || (string)x["AccountMasterRowId"] == Me)).FirstOrDefault();
            return Found == null ? Reply.Fail(HttpStatusCode.NotFound, "關注狀態異常，請確認關注狀態") : Reply.Ok(Following(ByCall.Store, Found, true));
        }

        /// <summary>
        /// What the follower of my following (RowId) may do (AuthorizationType).
        /// </summary>
        [ApiRoute("api/CareCircle/SaveAuthorization")]
        public static Reply SaveAuthorization(Call ByCall)
        {
            var Request = ByCall.DataAs<CareCircleSaveAuthorizationRequestViewModel>();
            string Me = Records.Me(ByCall);
            return Reply.Ok(ByCall.Store.Update(Circles, x => (string)x["RowId"] == Request?.RowId && (string)x["TracedAccountMasterRowId"] == Me,
                x => x["AuthFunctoin"] = (int)Request.AuthorizationType));
        }

        /// <summary>
        /// Stops following a relative (Data: the relative's account); how many followings ended.
        /// </summary>
        [ApiRoute("api/CareCircle/RemoveTraceAccount")]
        public static Reply RemoveTraced(Call ByCall)
        {
            string Traced = ByCall.DataAs<string>();
            string Me = Records.Me(ByCall);
            return Reply.Ok(ByCall.Store.Remove(Circles, x => (string)x["AccountMasterRowId"] == Me && (string)x["TracedAccountMasterRowId"] == Traced));
        }

        /// <summary>
        /// Ends the following of me by a follower (Data: the follower's account).
        /// </summary>
        [ApiRoute("api/CareCircle/RemoveTraceMeAccount")]
        public static Reply RemoveTraceMe(Call ByCall)
        {
            string Follower = ByCall.DataAs<string>();
            string Me = Records.Me(ByCall);
            return Reply.Ok(ByCall.Store.Remove(Circles, x => (string)x["TracedAccountMasterRowId"] == Me && (string)x["AccountMasterRowId"] == Follower));
        }

        /// <summary>
        /// My 關注碼: the one still valid, or a new one; with the time it expires.
        /// </summary>
        [ApiRoute("api/CareCircle/QRCode")]
        public static Reply QRCode(Call ByCall)
        {
            string Me = Records.Me(ByCall);
            var Valid = ByCall.Store.Find("TraceCodes", x => (string)x["AccountRowId"] == Me && (DateTime)x["ExpiredDateTime"] > DateTime.Now).FirstOrDefault();
            if (Valid != null)
                return Reply.Ok(Tuple.Create((string)Valid["Code"], (DateTime)Valid["ExpiredDateTime"]));
            string Code = new Random().Next(0, 100000000).ToString("D8");
            var Expiry = DateTime.Now.AddMinutes(CodeMinutes);
            ByCall.Store.Add("TraceCodes", new JObject { ["Code"] = Code, ["AccountRowId"] = Me, ["ExpiredDateTime"] = Expiry });
            return Reply.Ok(Tuple.Create(Code, Expiry));
        }

        private static string CodeOwner(Store ByStore, string ByCode)
        {
            return (string)ByStore.Find("TraceCodes", x => (string)x["Code"] == ByCode && (DateTime)x["ExpiredDateTime"] > DateTime.Now).FirstOrDefault()?["AccountRowId"];
        }

        /// <summary>
        /// The person a valid 關注碼 (Data) belongs to; RowId is the person's account.
        /// </summary>
        [ApiRoute("api/CareCircle/CareCircleGetMemberInfoByAuthenticationCode")]
        public static Reply ByCode(Call ByCall)
        {
            string Owner = CodeOwner(ByCall.Store, ByCall.DataAs<string>());
            if (Owner == null)
                return Reply.Fail(HttpStatusCode.NotFound, "關注碼過期或無效");
            var Person = Records.Person(ByCall.Store, Owner);
            Person["RowId"] = Owner;
            return Reply.Ok(Person);
        }

        /// <summary>
        /// Follows the person of a valid 關注碼 (CareCircleMasterAddRequestViewModel).
        /// </summary>
        [ApiRoute("api/CareCircle/AddTraceAccount")]
        public static Reply Add(Call ByCall)
        {
            var Request = ByCall.DataAs<CareCircleMasterAddRequestViewModel>();
            string Owner = CodeOwner(ByCall.Store, Request?.TraceCode);
            string Me = Records.Me(ByCall);
            if (Owner == null || Owner != Request.TracedAccountMasterRowId)
                return Reply.Fail(HttpStatusCode.BadRequest, "關注碼過期或無效");
            if (Owner == Me)
                return Reply.Fail(HttpStatusCode.BadRequest, "無法關注自己");
            if (ByCall.Store.Find(Circles, x => (string)x["AccountMasterRowId"] == Me && (string)x["TracedAccountMasterRowId"] == Owner).Any())
                return Reply.Fail(HttpStatusCode.Conflict, "您已關注此親友");
            ByCall.Store.Add(Circles, new JObject
            {
                ["RowId"] = Records.NewRowId(),
                ["Seq"] = Records.NextSeq(ByCall.Store, Circles, "Seq"),
                ["AccountMasterRowId"] = Me,
                ["TracedAccountMasterRowId"] = Owner,
                ["TraceCode"] = Request.TraceCode,
                ["Appellation"] = Request.Appellation,
                ["PhoneNumber"] = Request.PhoneNumber,
                ["AuthFunctoin"] = (int)CareCircleAuthorizationType.AllowView,
                ["CreateDate"] = DateTime.Now
            });
            return Reply.Ok(new CareCircleMasterAddResponseViewModel());
        }

        /// <summary>
        /// A person's data as a member (Data: the account).
        /// </summary>
        [ApiRoute("api/CareCircle/CareCircleGetAccountConversMemberInfo")]
        public static Reply AccountInfo(Call ByCall)
        {
            var Person = Records.Person(ByCall.Store, ByCall.DataAs<string>());
            return Person == null ? Reply.Fail(HttpStatusCode.NotFound, "關注狀態異常，請確認關注狀態") : Reply.Ok(Person);
        }

        private static List<string> TracedAccounts(Call ByCall)
        {
            string Me = Records.Me(ByCall);
            return ByCall.Store.Find(Circles, x => (string)x["AccountMasterRowId"] == Me).Select(x => (string)x["TracedAccountMasterRowId"]).ToList();
        }

        /// <summary>
        /// The open alerts of the relatives I follow, newest first.
        /// </summary>
        [ApiRoute("api/CareCircle/Reminder")]
        public static Reply Reminders(Call ByCall)
        {
            var Traced = TracedAccounts(ByCall);
            var Members = ByCall.Store.Find("Members", x => Traced.Contains((string)x["AccountRowId"]));
            return Reply.Ok(ByCall.Store.Find("HealthReminders", x => ((int?)x["Status"] ?? 0) == 0 && Members.Any(y => (string)y["RowId"] == (string)x["MemberRowId"]))
                .OrderByDescending(x => (DateTime)x["ReminderDate"]).Select(x =>
                {
                    var Member = Members.First(y => (string)y["RowId"] == (string)x["MemberRowId"]);
                    var Pressure = (x["Details"] ?? new JArray()).Children<JObject>().ToList();
                    var Systolic = Pressure.FirstOrDefault(y => (string)y["Code"] == "BP_01");
                    var Diastolic = Pressure.FirstOrDefault(y => (string)y["Code"] == "BP_02");
                    return new CareCircleReminderResponseViewModel
                    {
                        HeadSeq = (long)x["AlarmSeq"],
                        BodySeq = (long)x["AlarmSeq"],
                        MemberSeq = (long)Member["MemberSeq"],
                        MemberName = (string)Member["MemberName"],
                        ProfilePicture = (string)Member["ProfilePicture"],
                        GroupTitle = (string)x["ReminderContent"],
                        ReminderTitle = (string)x["ReminderContent"],
                        Description = (string)x["Description"],
                        NoticeDate = (DateTime)x["ReminderDate"],
                        ExamineDate = (DateTime?)x["ExamineDate"],
                        BloodPressureDataFlag = Systolic != null && Diastolic != null,
                        BloodPressureData = Systolic == null || Diastolic == null ? null : new CareCircleReminderResponseViewModel.BloodPressure
                        {
                            SystolicBloodPressure = (string)Systolic["Value"],
                            SystolicBloodPressureRank = (int?)Systolic["Rank"],
                            DiastolicBloodPressure = (string)Diastolic["Value"],
                            DiastolicBloodPressureRank = (int?)Diastolic["Rank"]
                        }
                    };
                }).ToList());
        }

        /// <summary>
        /// An alert of a followed relative (Data: its AlarmSeq), with the relative and the readings.
        /// </summary>
        [ApiRoute("api/CareCircle/ReminderDetail")]
        public static Reply ReminderDetail(Call ByCall)
        {
            long Seq = ByCall.DataAs<long>();
            var Reminder = ByCall.Store.Find("HealthReminders", x => (long)x["AlarmSeq"] == Seq).FirstOrDefault();
            var Member = Reminder == null ? null : Records.Member(ByCall.Store, (string)Reminder["MemberRowId"]);
            if (Member == null || !TracedAccounts(ByCall).Contains((string)Member["AccountRowId"]))
                return Reply.Fail(HttpStatusCode.NotFound, "關注狀態異常，請確認關注狀態");
            return Reply.Ok(new JObject
            {
                ["ProfilePicture"] = Member["ProfilePicture"],
                ["MemberName"] = Member["MemberName"],
                ["Aget"] = Member["Age"],
                ["MemberSex"] = (string)Member["MemberSex"] == "女" ? "2" : "1",
                ["DetailList"] = Reminder["Details"] ?? new JArray()
            });
        }

        /// <summary>
        /// The readings of a followed relative (CareCircleMeasureRequestViewModel), a page of them.
        /// </summary>
        [ApiRoute("api/CareCircle/CareCircleMeasureData")]
        public static Reply MeasureData(Call ByCall)
        {
            var Request = ByCall.DataAs<CareCircleMeasureRequestViewModel>() ?? new CareCircleMeasureRequestViewModel();
            if (!TracedAccounts(ByCall).Contains(Request.AccountMasterRowId))
                return Reply.Fail(HttpStatusCode.Forbidden, "關注狀態異常，請確認關注狀態");
            return Reply.Ok(MemberRoutes.MeasureRecords(ByCall.Store, Request.AccountMasterRowId)
                .Skip((Math.Max(Request.PageIndex, 1) - 1) * Records.PageSize).Take(Records.PageSize).ToList());
        }

        /// <summary>
        /// The latest reading of each kind of a followed relative (Data: the account).
        /// </summary>
        [ApiRoute("api/CareCircle/CareCircleMeasureRecentData")]
        public static Reply MeasureRecentData(Call ByCall)
        {
            string Account = ByCall.DataAs<string>();
            if (!TracedAccounts(ByCall).Contains(Account))
                return Reply.Fail(HttpStatusCode.Forbidden, "關注狀態異常，請確認關注狀態");
            return Reply.Ok(MemberRoutes.MeasureRecords(ByCall.Store, Account)
                .GroupBy(x => x.MeasureType).Select(x => x.First()).ToList());
        }
    }
}
