// Part of the stand-in web API (see StewardServer.cs): the routes of the members an organization
// looks after (staff pages): the member list, a member's record, settings, notices, long-care
// services, consent, examinations and single sign-on; the care groups and the text messages to the
// members' guardians; the organization's health stations; the care-membership data of the caller.
// The members are the records of "Members" (RowId, MemberSeq, AccountRowId of an app user, …), the
// groups those of "CareGroups" (MemberRowIds).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using DralaTix;
using Newtonsoft.Json.Linq;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;

namespace HealthSteward.Server
{
    /// <summary>
    /// What the staff routes share: the caller, paging, new ids, and finding members and accounts.
    /// </summary>
    static class Records
    {
        public const int PageSize = 20;

        public static string Me(Call ByCall)
        {
            return (string)ByCall.Account["AccountRowId"];
        }

        public static List<JObject> Page(IEnumerable<JObject> ByRecords, int ByPageIndex)
        {
            return ByRecords.Skip((Math.Max(ByPageIndex, 1) - 1) * PageSize).Take(PageSize).ToList();
        }

        public static string NewRowId()
        {
            return Guid.NewGuid().ToString("N");
        }

        /// <summary>
        /// The next number of a collection's numbered field.
        /// </summary>
        public static long NextSeq(Store ByStore, string ByCollection, string ByField)
        {
            return ByStore.Find(ByCollection).Select(x => (long?)x[ByField] ?? 0).DefaultIfEmpty(0).Max() + 1;
        }

        /// <summary>
        /// The member of the row id, or the member that is the app user of that account.
        /// </summary>
        public static JObject Member(Store ByStore, string ByRowId)
        {
            return string.IsNullOrEmpty(ByRowId) ? null
                : ByStore.Find("Members", x => (string)x["RowId"] == ByRowId || (string)x["AccountRowId"] == ByRowId).FirstOrDefault();
        }

        public static JObject Account(Store ByStore, string ByAccountRowId)
        {
            return ByStore.Find("Accounts", x => (string)x["AccountRowId"] == ByAccountRowId).FirstOrDefault();
        }

        /// <summary>
        /// A person as a member: the member record, else one made from the app account.
        /// </summary>
        public static JObject Person(Store ByStore, string ByRowId)
        {
            var Member = Records.Member(ByStore, ByRowId);
            if (Member != null)
                return Member;
            var Account = Records.Account(ByStore, ByRowId);
            return Account == null ? null : new JObject
            {
                ["RowId"] = ByRowId,
                ["AccountRowId"] = ByRowId,
                ["MemberName"] = Account["Name"],
                ["ProfilePicture"] = Account["ProfilePicture"]
            };
        }

        /// <summary>
        /// The age in years of a birth date; 0 when there is none.
        /// </summary>
        public static int AgeOf(JToken ByBirthDate)
        {
            var BirthDate = (DateTime?)ByBirthDate;
            return BirthDate.HasValue ? DateTime.Today.Year - BirthDate.Value.Year : 0;
        }

        /// <summary>
        /// Whether the code is a valid authentication QR code of the account: a record of
        /// "AccountQRCodes" (Code, AccountRowId, ExpiredDateTime) not yet expired.
        /// </summary>
        public static bool IsAccountCode(Store ByStore, string ByCode, string ByAccountRowId)
        {
            return !string.IsNullOrEmpty(ByAccountRowId) && ByStore.Find("AccountQRCodes", x => (string)x["Code"] == ByCode
                && (string)x["AccountRowId"] == ByAccountRowId && (DateTime)x["ExpiredDateTime"] > DateTime.Now).Any();
        }

        public static bool Contains(JToken ByText, string ByWords)
        {
            return ((string)ByText ?? string.Empty).Contains(ByWords);
        }
    }

    public static class MemberRoutes
    {
        /// <summary>
        /// The members (MemberRequestViewModel): by keyword (name, id number), eligibility
        /// (CaseValue), app users only (IsAPP), data still to complete (IsNeedComplete), not yet in a
        /// care group (CareGroupRowId); a page of them.
        /// </summary>
        [ApiRoute("api/Member/GetMemberDataList")]
        public static Reply List(Call ByCall)
        {
            var Request = ByCall.DataAs<MemberRequestViewModel>() ?? new MemberRequestViewModel();
            var Group = ByCall.Store.Find("CareGroups", x => (string)x["RowId"] == Request.CareGroupRowId).FirstOrDefault();
            var InGroup = Group == null ? new List<string>() : Group["MemberRowIds"].Values<string>().ToList();
            var Members = ByCall.Store.Find("Members", x =>
                (string.IsNullOrEmpty(Request.KeyWords) || Records.Contains(x["MemberName"], Request.KeyWords) || Records.Contains(x["IdNo"], Request.KeyWords))
                && (Request.CaseValue == 0 || ((long?)x["CaseValue"] ?? 0) == Request.CaseValue)
                && (!Request.IsAPP || !string.IsNullOrEmpty((string)x["AccountRowId"]))
                && (!Request.IsNeedComplete || (bool?)x["IsNeedComplete"] == true)
                && !InGroup.Contains((string)x["RowId"]));
            return Reply.Ok(Records.Page(Members, Request.PageIndex));
        }

        [ApiRoute("api/Member/GetMemberShipDataList")]
        public static Reply MemberShips(Call ByCall)
        {
            return Reply.Ok(ByCall.Store.Find("MemberShips"));
        }

        /// <summary>
        /// A member (RowId: the member's, or the account's of an app user).
        /// </summary>
        [ApiRoute("api/Member/GetMemberInfo")]
        public static Reply Info(Call ByCall)
        {
            var Person = Records.Person(ByCall.Store, ByCall.DataAs<MemberRequestViewModel>()?.RowId);
            return Person == null ? Reply.Fail(HttpStatusCode.NotFound, "查無此會員") : Reply.Ok(Person);
        }

        /// <summary>
        /// The blocks of a member's record: the next visit, the consultations not yet answered, the
        /// long-care services, the latest GDS and AD8 assessments and the latest reading.
        /// </summary>
        [ApiRoute("api/Member/Detail/Block/Get")]
        public static Reply DetailBlock(Call ByCall)
        {
            var Member = Records.Member(ByCall.Store, ByCall.DataAs<MemberRequestViewModel>()?.RowId);
            if (Member == null)
                return Reply.Fail(HttpStatusCode.NotFound, "查無此會員");
            string RowId = (string)Member["RowId"];
            string AccountRowId = (string)Member["AccountRowId"];
            var NextSchedule = ByCall.Store.Find("VisitSchedules", x => (string)x["MemberRowId"] == RowId && (DateTime)x["ScheduleDate"] >= DateTime.Today
                && (int?)x["Status"] != (int)VisitScheduleStatus.Cancel).Select(x => (DateTime?)x["ScheduleDate"]).Min();
            var Readings = MeasureRecords(ByCall.Store, AccountRowId);
            return Reply.Ok(new MemberDetailBlockViewModel
            {
                NewestScheduleDate = NextSchedule,
                NoAnswerCount = string.IsNullOrEmpty(AccountRowId) ? 0
                    : ByCall.Store.Find("ConsultHeads", x => (string)x["AccountRowId"] == AccountRowId && (x["Status"]?.ToObject<ConsultStatus?>() == ConsultStatus.New || x["Status"]?.ToObject<ConsultStatus?>() == ConsultStatus.Reply)).Count,
                LongCareServiceCount = (Member["LongCareServices"] as JArray)?.Count ?? 0,
                GdsDateTime = (DateTime?)Member["GdsDateTime"],
                GdsSeq = (long?)Member["GdsSeq"],
                AD8DateTime = (DateTime?)Member["AD8DateTime"],
                AD8Seq = (long?)Member["AD8Seq"],
                ExamineDate = Readings.Select(x => (DateTime?)x.MeasureDateTime).Max()
            });
        }

        [ApiRoute("api/Member/LongCare/Service/List")]
        public static Reply LongCareServices(Call ByCall)
        {
            var Member = Records.Member(ByCall.Store, ByCall.DataAs<MemberRequestViewModel>()?.RowId);
            return Reply.Ok(Member?["LongCareServices"] ?? new JArray());
        }

        /// <summary>
        /// The member's data the staff may set (MemberDataSetReponseViewModel), with the relations to
        /// pick the contact person's from.
        /// </summary>
        [ApiRoute("api/Member/SetData/Get")]
        public static Reply GetSetData(Call ByCall)
        {
            var Member = Records.Member(ByCall.Store, ByCall.DataAs<MemberRequestViewModel>()?.RowId);
            if (Member == null)
                return Reply.Fail(HttpStatusCode.NotFound, "查無此會員");
            var Result = Member.ToObject<MemberDataSetReponseViewModel>();
            Result.Phone = (string)Member["MemberPhone"];
            Result.Relations = ByCall.Store.Find("Relations").Select(x => (string)x["Name"]).ToList();
            return Reply.Ok(Result);
        }

        [ApiRoute("api/Member/SetData/Save")]
        public static Reply SaveSetData(Call ByCall)
        {
            var Request = ByCall.DataAs<MemberDataSetReponseViewModel>();
            int Count = ByCall.Store.Update("Members", x => (string)x["RowId"] == Request?.RowId, x =>
            {
                x["MemberPhone"] = Request.Phone;
                x["AddressCity"] = Request.AddressCity;
                x["AddressArea"] = Request.AddressArea;
                x["Address"] = Request.Address;
                x["ContactPersonName"] = Request.ContactPersonName;
                x["ContactPersonRelation"] = Request.ContactPersonRelation;
                x["ContactPersonPhone"] = Request.ContactPersonPhone;
                x["MemberContactRelationship"] = Request.ContactPersonRelation;
                x["MemberContactPhone"] = Request.ContactPersonPhone;
            });
            return Count == 0 ? Reply.Fail(HttpStatusCode.NotFound, "查無此會員") : Reply.Ok();
        }

        /// <summary>
        /// Keeps the notice sent to a member (MemberNoticeSendViewModel) in "MemberNotices"; a member
        /// with an account finds it in the notice centre, titled by its category (NoticeType).
        /// </summary>
        [ApiRoute("api/Member/Notice/Send")]
        public static Reply SendNotice(Call ByCall)
        {
            var Notice = ByCall.Data as JObject;
            if (Notice == null || Records.Member(ByCall.Store, (string)Notice["MemberRowId"]) == null)
                return Reply.Fail(HttpStatusCode.NotFound, "查無此會員");
            Notice["RowId"] = Records.NewRowId();
            Notice["SendDateTime"] = DateTime.Now;
            Notice["SenderAccountRowId"] = Records.Me(ByCall);
            ByCall.Store.Add("MemberNotices", Notice);
            string AccountRowId = (string)Records.Member(ByCall.Store, (string)Notice["MemberRowId"])["AccountRowId"];
            if (!string.IsNullOrEmpty(AccountRowId))
            {
                ByCall.Store.Add("AppNotices", new JObject
                {
                    ["RowId"] = Records.NewRowId(),
                    ["AccountRowId"] = AccountRowId,
                    ["Category"] = AppNoticeCategory.Inform.ToString(),
                    ["Title"] = Notice["NoticeType"].ToObject<HospitalMemberNotice>().GetAttribute<DescriptionAttribute>().Description,
                    ["Content"] = (string)Notice["Subject"] + "\n" + (string)Notice["Content"],
                    ["Target"] = AppNoticeTarget.None.ToString(),
                    ["NoticeDatetime"] = Notice["SendDateTime"],
                    ["Status"] = false
                });
            }
            return Reply.Ok();
        }

        /// <summary>
        /// The member's signed consent (ConsentData, ConsentDataName): the data is complete then.
        /// </summary>
        [ApiRoute("api/Member/UploadMemberConsent")]
        public static Reply UploadConsent(Call ByCall)
        {
            var Request = ByCall.DataAs<MemberRequestViewModel>();
            if (Request?.ConsentData == null || Request.ConsentData.Length == 0)
                return Reply.Fail(HttpStatusCode.BadRequest, "請先選擇圖片檔案");
            int Count = ByCall.Store.Update("Members", x => (string)x["RowId"] == Request.RowId, x =>
            {
                x["ConsentData"] = Request.ConsentData;
                x["ConsentDataName"] = Request.ConsentDataName;
                x["IsNeedComplete"] = false;
            });
            return Count == 0 ? Reply.Fail(HttpStatusCode.NotFound, "查無此會員") : Reply.Ok();
        }

        /// <summary>
        /// The member's latest reading of each kind.
        /// </summary>
        [ApiRoute("api/Member/MeasureRecentData/Get")]
        public static Reply ExamineMeasure(Call ByCall)
        {
            var Member = Records.Person(ByCall.Store, ByCall.DataAs<MemberRequestViewModel>()?.RowId);
            return Reply.Ok(MeasureRecords(ByCall.Store, (string)Member?["AccountRowId"])
                .GroupBy(x => x.MeasureType).Select(x => x.OrderByDescending(y => y.MeasureDateTime).First()).ToList());
        }

        /// <summary>
        /// The readings of an app user (the measurement routes' "MeasureBloodPressures",
        /// "MeasureBloodGlucoses" and "MeasureBmis"), as the care-circle pages show them, newest first.
        /// </summary>
        internal static List<CareCircleMeasureResponseViewModel> MeasureRecords(Store ByStore, string ByAccountRowId)
        {
            if (string.IsNullOrEmpty(ByAccountRowId))
                return new List<CareCircleMeasureResponseViewModel>();
            Func<string, string, string, string, CareCircleMeasureResponseViewModel.MeasureBaseItem> Item =
                (Code, Name, Value, Unit) => new CareCircleMeasureResponseViewModel.MeasureBaseItem { Code = Code, Value = Value, Unit = Unit };
            Func<JObject, string, string, string, CareCircleMeasureResponseViewModel> Reading = (Record, Type, Name, Unit) => new CareCircleMeasureResponseViewModel
            {
                HeadRowId = (string)Record["RowId"],
                MeasureDate = ((DateTime)Record["MeasureDatetime"]).Date,
                MeasureDateTime = (DateTime)Record["MeasureDatetime"],
                MeasureType = Type,
                MeasureName = Name,
                Unit = Unit
            };
            var Result = new List<CareCircleMeasureResponseViewModel>();
            foreach (var LoopRecord in ByStore.Find("MeasureBloodPressures", x => (string)x["AccountRowId"] == ByAccountRowId))
            {
                var Row = Reading(LoopRecord, "1", "血壓", "mmHg");
                Row.LeftMeasure = Item("BP_01", "收縮壓", (string)LoopRecord["SystolicBloodPressure"], "mmHg");
                Row.CenterMeasure = Item("BP_02", "舒張壓", (string)LoopRecord["DiastolicBloodPressure"], "mmHg");
                Row.RightMeasure = Item("PULSE", "脈搏", (string)LoopRecord["Pulse"], "次/分");
                Result.Add(Row);
            }
            foreach (var LoopRecord in ByStore.Find("MeasureBloodGlucoses", x => (string)x["AccountRowId"] == ByAccountRowId))
            {
                var Row = Reading(LoopRecord, "2", "血糖", "mg/dL");
                Row.LeftMeasure = Item("BG", "血糖", (string)LoopRecord["BloodGlucoseValue"], "mg/dL");
                Result.Add(Row);
            }
            foreach (var LoopRecord in ByStore.Find("MeasureBmis", x => (string)x["AccountRowId"] == ByAccountRowId))
            {
                var Row = Reading(LoopRecord, "10", "BMI", "kg");
                Row.LeftMeasure = Item("HEIGHT", "身高", (string)LoopRecord["Height"], "cm");
                Row.CenterMeasure = Item("WEIGHT", "體重", (string)LoopRecord["Weight"], "kg");
                Result.Add(Row);
            }
            return Result.OrderByDescending(x => x.MeasureDateTime).ToList();
        }

        /// <summary>
        /// A one-time token for the web pages of an assessment (SingleSignOnRequestViewModel), kept in
        /// "SingleSignOns".
        /// </summary>
        [ApiRoute("api/Account/SigleSignOn")]
        public static Reply SingleSignOn(Call ByCall)
        {
            var Request = ByCall.Data as JObject;
            if (Request == null)
                return Reply.Fail(HttpStatusCode.BadRequest, "沒有登入資料");
            string Token = Records.NewRowId();
            Request["Token"] = Token;
            Request["AccountRowId"] = Records.Me(ByCall);
            ByCall.Store.Add("SingleSignOns", Request);
            return Reply.Ok(Token);
        }

        /// <summary>
        /// The health stations of the organization: the records of "HealthStations".
        /// </summary>
        [ApiRoute("api/HealthStation/GetDataByLoginOrg")]
        public static Reply OrganizationStations(Call ByCall)
        {
            return Reply.Ok(ByCall.Store.Find("HealthStations").Select(x => new HealthStationItemResponseViewModel
            {
                RowId = (string)x["RowId"],
                Name = (string)x["Name"],
                Address = (string)x["Address"],
                ServiceItems = (string)x["ServiceItems"],
                LocationId = (string)x["LocationId"]
            }).ToList());
        }

        /// <summary>
        /// The caller's care membership: a long-distance member (a member of that kind, or an account
        /// the SMS check made one), an application made, an old-style member (a member with an old
        /// hospital), and where the member is cared for.
        /// </summary>
        [ApiRoute("api/Member/HospMemberData")]
        public static Reply HospMemberData(Call ByCall)
        {
            var Member = Records.Member(ByCall.Store, Records.Me(ByCall));
            var Application = CareMemberRoutes.ApplicationOf(ByCall);
            return Reply.Ok(new HospMemberDataViewModel
            {
                IsLongDistanceMember = (string)Member?["Kind"] == "LongDistanceMember" || (bool?)ByCall.Account["LongDistanceMember"] == true,
                CareMemberApply = Application != null,
                IsOldCareMember = !string.IsNullOrEmpty((string)Member?["OldHospitalCode"]),
                HospitalName = (string)(Application ?? Member)?["HospitalName"],
                ClinicName = (string)(Application ?? Member)?["OrganizationName"]
            });
        }

        /// <summary>
        /// The care groups, each with its members.
        /// </summary>
        [ApiRoute("api/Member/Get/GroupDataList")]
        public static Reply Groups(Call ByCall)
        {
            return Reply.Ok(ByCall.Store.Find("CareGroups").Select(x => Group(ByCall.Store, x, 0)).ToList());
        }

        /// <summary>
        /// A care group (MemberCareGroupRequestViewModel: RowId) with a page of its members.
        /// </summary>
        [ApiRoute("api/Member/Get/GroupDataDetail")]
        public static Reply GroupDetail(Call ByCall)
        {
            var Request = ByCall.DataAs<MemberCareGroupRequestViewModel>() ?? new MemberCareGroupRequestViewModel();
            var Record = ByCall.Store.Find("CareGroups", x => (string)x["RowId"] == Request.RowId).FirstOrDefault();
            return Record == null ? Reply.Fail(HttpStatusCode.NotFound, "查無此照護群") : Reply.Ok(Group(ByCall.Store, Record, Request.PageIndex));
        }

        private static MemberCareGroupViewModel Group(Store ByStore, JObject ByGroup, int ByPageIndex)
        {
            var RowIds = ByGroup["MemberRowIds"].Values<string>().ToList();
            var Members = ByStore.Find("Members", x => RowIds.Contains((string)x["RowId"]));
            return new MemberCareGroupViewModel
            {
                RowId = (string)ByGroup["RowId"],
                Name = (string)ByGroup["Name"],
                MemeberDatas = (ByPageIndex == 0 ? Members : Records.Page(Members, ByPageIndex)).Select(x => x.ToObject<MemberReponseViewModel>()).ToList()
            };
        }

        /// <summary>
        /// Takes a member (RemoveMemberRowId) out of a care group (RowId).
        /// </summary>
        [ApiRoute("api/Member/Remove/GroupData")]
        public static Reply RemoveGroupMember(Call ByCall)
        {
            var Request = ByCall.DataAs<MemberCareGroupRequestViewModel>() ?? new MemberCareGroupRequestViewModel();
            int Count = ByCall.Store.Update("CareGroups", x => (string)x["RowId"] == Request.RowId,
                x => x["MemberRowIds"] = new JArray(x["MemberRowIds"].Values<string>().Where(y => y != Request.RemoveMemberRowId)));
            return Count == 0 ? Reply.Fail(HttpStatusCode.NotFound, "查無此照護群") : Reply.Ok(Request.RowId);
        }

        /// <summary>
        /// Adds the members (MemberSeqs) to a care group (RowId), or makes a new group of them
        /// (Name); the answer is the group's RowId.
        /// </summary>
        [ApiRoute("api/Member/Add/GroupData")]
        public static Reply AddGroupMembers(Call ByCall)
        {
            var Request = ByCall.DataAs<MemberCareGroupRequestViewModel>() ?? new MemberCareGroupRequestViewModel();
            var Seqs = Request.MemberSeqs ?? new List<long>();
            var RowIds = ByCall.Store.Find("Members", x => Seqs.Contains((long)x["MemberSeq"])).Select(x => (string)x["RowId"]).ToList();
            if (string.IsNullOrEmpty(Request.RowId))
            {
                if (string.IsNullOrEmpty(Request.Name))
                    return Reply.Fail(HttpStatusCode.BadRequest, "請輸入群組名稱。");
                string RowId = Records.NewRowId();
                ByCall.Store.Add("CareGroups", new JObject { ["RowId"] = RowId, ["Name"] = Request.Name, ["MemberRowIds"] = new JArray(RowIds) });
                return Reply.Ok(RowId);
            }
            int Count = ByCall.Store.Update("CareGroups", x => (string)x["RowId"] == Request.RowId,
                x => x["MemberRowIds"] = new JArray(x["MemberRowIds"].Values<string>().Union(RowIds)));
            return Count == 0 ? Reply.Fail(HttpStatusCode.NotFound, "查無此照護群") : Reply.Ok(Request.RowId);
        }

        /// <summary>
        /// The common phrases of guardian messages: those of "MessagePhrases" for all, and the caller's.
        /// </summary>
        [ApiRoute("api/Member/Get/Message/PhraseMaster")]
        public static Reply MessagePhrases(Call ByCall)
        {
            string Me = Records.Me(ByCall);
            return Reply.Ok(ByCall.Store.Find("MessagePhrases", x => string.IsNullOrEmpty((string)x["AccountRowId"]) || (string)x["AccountRowId"] == Me)
                .Select(x => (string)x["Phrase"]).ToList());
        }

        [ApiRoute("api/Member/Add/GroupDataPhrase")]
        public static Reply AddMessagePhrase(Call ByCall)
        {
            var Request = ByCall.DataAs<SendGuardianMessageRequestViewModel>();
            if (string.IsNullOrWhiteSpace(Request?.MessageContent))
                return Reply.Fail(HttpStatusCode.BadRequest, "請輸入訊息內容");
            ByCall.Store.Add("MessagePhrases", new JObject { ["AccountRowId"] = Records.Me(ByCall), ["Phrase"] = Request.MessageContent });
            return Reply.Ok(Request.MessageContent);
        }

        /// <summary>
        /// How many members the groups (GroupMasterRowIds) hold together.
        /// </summary>
        [ApiRoute("api/Member/Get/Message/MemberCount")]
        public static Reply MessageMemberCount(Call ByCall)
        {
            return Reply.Ok((long)GroupMembers(ByCall, ByCall.DataAs<SendGuardianMessageRequestViewModel>()).Count);
        }

        private static List<string> GroupMembers(Call ByCall, SendGuardianMessageRequestViewModel ByRequest)
        {
            var Groups = ByRequest?.GroupMasterRowIds ?? new List<string>();
            return ByCall.Store.Find("CareGroups", x => Groups.Contains((string)x["RowId"]))
                .SelectMany(x => x["MemberRowIds"].Values<string>()).Distinct().ToList();
        }

        /// <summary>
        /// The messages sent to any of the groups (GroupMasterRowIds), newest first, a page
        /// (HistoryCurrentPage) of them.
        /// </summary>
        [ApiRoute("api/Member/Get/GuardianMessageHistory")]
        public static Reply MessageHistory(Call ByCall)
        {
            var Request = ByCall.DataAs<SendGuardianMessageRequestViewModel>() ?? new SendGuardianMessageRequestViewModel();
            var Groups = Request.GroupMasterRowIds ?? new List<string>();
            var Messages = ByCall.Store.Find("GuardianMessages", x => x["GroupMasterRowIds"].Values<string>().Any(Groups.Contains))
                .OrderByDescending(x => (DateTime)x["SendDateTime"]);
            return Reply.Ok(Records.Page(Messages, Request.HistoryCurrentPage ?? 1));
        }

        /// <summary>
        /// Sends a message to the guardians of the groups' members: kept in "GuardianMessages".
        /// </summary>
        [ApiRoute("api/Member/Send/GuardianMessage")]
        public static Reply SendMessage(Call ByCall)
        {
            var Request = ByCall.DataAs<SendGuardianMessageRequestViewModel>();
            if (string.IsNullOrWhiteSpace(Request?.MessageContent))
                return Reply.Fail(HttpStatusCode.BadRequest, "請輸入訊息內容");
            var Members = GroupMembers(ByCall, Request);
            if (Members.Count == 0)
                return Reply.Fail(HttpStatusCode.BadRequest, "群組沒有會員");
            string RowId = Records.NewRowId();
            ByCall.Store.Add("GuardianMessages", new JObject
            {
                ["RowId"] = RowId,
                ["MessageContent"] = Request.MessageContent,
                ["SendDateTime"] = DateTime.Now,
                ["MemberCount"] = Members.Count,
                ["GroupMasterRowIds"] = new JArray(Request.GroupMasterRowIds),
                ["MemberRowIds"] = new JArray(Members),
                ["SenderAccountRowId"] = Records.Me(ByCall)
            });
            return Reply.Ok(RowId);
        }
    }
}
