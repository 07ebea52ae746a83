// Part of the stand-in web API (see StewardServer.cs): the routes of the care membership (體系照護會員):
// a member applies, changes, cancels or agrees to a match; the staff list, review and take on the
// applications (signature, QR authentication); the citizen-card office sets what it decided; the
// hospitals and clinics to choose from. The applications are the records of
// "CareMemberApplications" (AccountRowId of the applicant, Status: a MemberCareApplyStatus); the
// organizations those of "Organizations" (a hospital, its clinics in Clinics).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;

namespace HealthSteward.Server
{
    public static class CareMemberRoutes
    {
        private const string Applications = "CareMemberApplications";

        private static readonly MemberCareApplyStatus[] Ended = { MemberCareApplyStatus.Cancel, MemberCareApplyStatus.Closed, MemberCareApplyStatus.Unaccepted };

        private static MemberCareApplyStatus StatusOf(JObject ByApplication)
        {
            return (MemberCareApplyStatus)((int?)ByApplication["Status"] ?? 0);
        }

        /// <summary>
        /// The caller's application in force: the newest one not cancelled, closed or refused.
        /// </summary>
        internal static JObject ApplicationOf(Call ByCall)
        {
            string Me = Records.Me(ByCall);
            return ByCall.Store.Find(Applications, x => (string)x["AccountRowId"] == Me && !Ended.Contains(StatusOf(x)))
                .OrderByDescending(x => (DateTime)x["ApplyDateTime"]).FirstOrDefault();
        }

        private static Reply ChangeApplication(Call ByCall, Action<JObject> ByChange)
        {
            var Application = ApplicationOf(ByCall);
            if (Application == null)
                return Reply.Fail(HttpStatusCode.NotFound, "查無申請資料");
            ByCall.Store.Update(Applications, x => (string)x["RowId"] == (string)Application["RowId"], ByChange);
            return Reply.Ok(true);
        }

        /// <summary>
        /// A new application, filled from the caller's account, with the statement to agree to (the
        /// first of "CareMemberStatements") and the relations of "Relations".
        /// </summary>
        [ApiRoute("api/CareMember/Apply")]
        public static Reply Prepare(Call ByCall)
        {
            var Statement = ByCall.Store.Find("CareMemberStatements").FirstOrDefault();
            var Account = ByCall.Account;
            return Reply.Ok(new JObject
            {
                ["Statement"] = Statement?["Statement"],
                ["StatementRowId"] = Statement?["RowId"],
                ["Name"] = Account["Name"],
                ["IdNo"] = Account["IdNo"],
                ["Phone"] = Account["Phone"],
                ["Email"] = Account["Email"],
                ["BirthDate"] = Account["BirthDate"] ?? DateTime.Today.AddYears(-65),
                ["Relations"] = new JArray(ByCall.Store.Find("Relations").Select(x => x["Name"]))
            });
        }

        /// <summary>
        /// Keeps the application (CareMemberApplyRequestViewModel) as applied, with the names of the
        /// hospital and clinic chosen.
        /// </summary>
        [ApiRoute("api/CareMember/Apply/Save")]
        public static Reply SaveApply(Call ByCall)
        {
            var Application = ByCall.Data as JObject;
            if (Application == null || string.IsNullOrEmpty((string)Application["Name"]) || string.IsNullOrEmpty((string)Application["IdNo"]))
                return Reply.Fail(HttpStatusCode.BadRequest, "請填寫姓名及身分證字號");
            if ((bool?)Application["AgreeStatement"] != true)
                return Reply.Fail(HttpStatusCode.BadRequest, "請先同意聲明書");
            var Clinic = Clinics(ByCall.Store).FirstOrDefault(x => (string)x["Code"] == (string)Application["OrganizationCode"]);
            if (Clinic == null)
                return Reply.Fail(HttpStatusCode.BadRequest, "請選擇機構");
            if (ApplicationOf(ByCall) != null)
                return Reply.Fail(HttpStatusCode.Conflict, "您已申請過體系照護會員");
            Application["RowId"] = Records.NewRowId();
            Application["AccountRowId"] = Records.Me(ByCall);
            Application["Status"] = (int)MemberCareApplyStatus.Apply;
            Application["ApplyDateTime"] = DateTime.Now;
            Application["HospitalCode"] = Clinic["HospitalCode"];
            Application["HospitalName"] = Clinic["HospitalName"];
            Application["OrganizationName"] = Clinic["Name"];
            ByCall.Store.Add(Applications, Application);
            return Reply.Ok();
        }

        [ApiRoute("api/CareMember/Modify")]
        public static Reply GetModify(Call ByCall)
        {
            var Application = ApplicationOf(ByCall);
            return Application == null ? Reply.Fail(HttpStatusCode.NotFound, "查無申請資料") : Reply.Ok(Application);
        }

        /// <summary>
        /// Changes the caller's application with the data sent (CareMemberSaveViewModel).
        /// </summary>
        [ApiRoute("api/CareMember/Modify/Save")]
        public static Reply SaveModify(Call ByCall)
        {
            var Changes = ByCall.Data as JObject;
            if (Changes == null)
                return Reply.Fail(HttpStatusCode.BadRequest, "沒有申請資料");
            return ChangeApplication(ByCall, x =>
            {
                foreach (var LoopProperty in Changes.Properties().Where(y => y.Name != "RowId" && y.Name != "Status" && y.Name != "AccountRowId"))
                    x[LoopProperty.Name] = LoopProperty.Value;
            });
        }

        [ApiRoute("api/CareMember/Cancel")]
        public static Reply Cancel(Call ByCall)
        {
            return ChangeApplication(ByCall, x => x["Status"] = (int)MemberCareApplyStatus.Cancel);
        }

        /// <summary>
        /// The applicant agrees to be matched with another organization: the application is put up
        /// for matching.
        /// </summary>
        [ApiRoute("api/CareMember/ComfirmToMatch")]
        public static Reply ConfirmToMatch(Call ByCall)
        {
            var Application = ApplicationOf(ByCall);
            if (Application == null || StatusOf(Application) != MemberCareApplyStatus.WaitUserConfirmToMatch)
                return Reply.Fail(HttpStatusCode.BadRequest, "不需要確認是否媒合");
            return ChangeApplication(ByCall, x => x["Status"] = (int)MemberCareApplyStatus.Match);
        }

        /// <summary>
        /// Whether an application in force already has the id number (Data).
        /// </summary>
        [ApiRoute("api/CareMember/Apply/CheckApplyIdNo")]
        public static Reply CheckApplyIdNo(Call ByCall)
        {
            string IdNo = ByCall.DataAs<string>();
            return Reply.Ok(ByCall.Store.Find(Applications, x => (string)x["IdNo"] == IdNo && !Ended.Contains(StatusOf(x))).Any());
        }

        /// <summary>
        /// The applications of a status (MemberRequestViewModel.CareMemeberStatus; those applied when
        /// none), by keyword, a page of them.
        /// </summary>
        [ApiRoute("api/CareMember/Apply/List")]
        public static Reply List(Call ByCall)
        {
            var Request = ByCall.DataAs<MemberRequestViewModel>() ?? new MemberRequestViewModel();
            var Status = Request.CareMemeberStatus ?? MemberCareApplyStatus.Apply;
            var Found = ByCall.Store.Find(Applications, x => StatusOf(x) == Status
                && (string.IsNullOrEmpty(Request.KeyWords) || Records.Contains(x["Name"], Request.KeyWords) || Records.Contains(x["IdNo"], Request.KeyWords)))
                .OrderBy(x => (DateTime)x["ApplyDateTime"]);
            return Reply.Ok(Records.Page(Found, Request.PageIndex));
        }

        private static JObject Application(Store ByStore, string ByRowId)
        {
            return ByStore.Find(Applications, x => (string)x["RowId"] == ByRowId).FirstOrDefault();
        }

        /// <summary>
        /// An application (RowId) as the member it is for.
        /// </summary>
        [ApiRoute("api/CareMember/Info")]
        public static Reply Info(Call ByCall)
        {
            var Found = Application(ByCall.Store, ByCall.DataAs<MemberRequestViewModel>()?.RowId);
            if (Found == null)
                return Reply.Fail(HttpStatusCode.NotFound, "查無申請資料");
            return Reply.Ok(new MemberReponseViewModel
            {
                RowId = (string)Found["RowId"],
                MemberName = (string)Found["Name"],
                MemberSex = (int?)Found["Sex"] == (int)Sex.Female ? "女" : "男",
                Age = Records.AgeOf(Found["BirthDate"]),
                IdNo = (string)Found["IdNo"],
                MemberPhone = (string)Found["Phone"],
                ApplyDate = (DateTime?)Found["ApplyDateTime"],
                AdministrationDate = (DateTime?)Found["AdministrationDateTime"],
                CaseValue = (long?)Found["CaseValue"],
                CheckFlag = (int?)Found["CheckFlag"],
                OldOrganizationCode = (string)Found["OldOrganizationCode"],
                Organization = (string)Found["OrganizationName"]
            });
        }

        /// <summary>
        /// The staff's decision on an application (CareMemberJoinViewModel): with a CancelReason it
        /// is refused; else the checks, eligibility and station are kept, and once all four checks
        /// are set (signature, first evaluation, QR code, eligibility: 15, as 完成加入 sends) the
        /// applicant becomes a member of "Members" (made, or the app user's record changed) and the
        /// answer is the member's RowId; before that the answer is the application's.
        /// </summary>
        [ApiRoute("api/CareMember/Modify/SaveJoinSec")]
        public static Reply SaveJoin(Call ByCall)
        {
            var Request = ByCall.DataAs<CareMemberJoinViewModel>();
            var Found = Application(ByCall.Store, Request?.RowId);
            if (Found == null)
                return Reply.Fail(HttpStatusCode.NotFound, "查無申請資料");
            if (!string.IsNullOrEmpty(Request.CancelReason))
            {
                ByCall.Store.Update(Applications, x => (string)x["RowId"] == Request.RowId, x =>
                {
                    x["Status"] = (int)MemberCareApplyStatus.Unaccepted;
                    x["CancelReason"] = Request.CancelReason;
                });
                return Reply.Ok(Request.RowId);
            }
            bool Completing = ((Request.CheckFlag ?? 0) & (int)CareMemberCheckFlag.all) == (int)CareMemberCheckFlag.all;
            var Now = DateTime.Now;
            ByCall.Store.Update(Applications, x => (string)x["RowId"] == Request.RowId, x =>
            {
                if (Completing)
                {
                    x["Status"] = (int)MemberCareApplyStatus.Completed;
                    x["AdministrationDateTime"] = Now;
                }
                x["CaseValue"] = Request.CaseValue;
                x["CheckFlag"] = Request.CheckFlag;
                x["HealthStationRowId"] = Request.HealthStationRowId;
                x["HealthStationName"] = Request.HealthStationName;
            });
            if (!Completing)
                return Reply.Ok(Request.RowId);

            string AccountRowId = (string)Found["AccountRowId"];
            var Member = string.IsNullOrEmpty(AccountRowId) ? null : Records.Member(ByCall.Store, AccountRowId);
            string MemberRowId = (string)Member?["RowId"] ?? Records.NewRowId();
            var Joined = new JObject
            {
                ["MemberName"] = Found["Name"],
                ["IdNo"] = Found["IdNo"],
                ["MemberSex"] = (int?)Found["Sex"] == (int)Sex.Female ? "女" : "男",
                ["Age"] = Records.AgeOf(Found["BirthDate"]),
                ["MemberPhone"] = Found["Phone"],
                ["AddressCity"] = Found["AddressCity"],
                ["AddressArea"] = Found["AddressArea"],
                ["Address"] = Found["Address"],
                ["MemberContactRelationship"] = Found["ContactPersonRelation"],
                ["MemberContactPhone"] = Found["ContactPersonPhone"],
                ["HospitalCode"] = Found["HospitalCode"],
                ["HospitalName"] = Found["HospitalName"],
                ["OrganizationCode"] = Found["OrganizationCode"],
                ["OrganizationName"] = Found["OrganizationName"],
                ["ListOrganization"] = Found["OrganizationName"],
                ["Organization"] = Found["OrganizationName"],
                ["ApplyDate"] = Found["ApplyDateTime"],
                ["AdministrationDate"] = Now,
                ["MemberStartDay"] = Now.ToString("yyyy/MM/dd"),
                ["CaseValue"] = Request.CaseValue ?? 0,
                ["CheckFlag"] = Request.CheckFlag,
                ["Kind"] = "CareMember"
            };
            if (Member != null)
            {
                ByCall.Store.Update("Members", x => (string)x["RowId"] == MemberRowId, x => x.Merge(Joined));
            }
            else
            {
                Joined["RowId"] = MemberRowId;
                Joined["MemberSeq"] = Records.NextSeq(ByCall.Store, "Members", "MemberSeq");
                Joined["AccountRowId"] = AccountRowId;
                ByCall.Store.Add("Members", Joined);
            }
            return Reply.Ok(MemberRowId);
        }

        /// <summary>
        /// The signature of an application (RowId); none yet is an empty one.
        /// </summary>
        [ApiRoute("api/CareMember/Signature")]
        public static Reply Signature(Call ByCall)
        {
            var Found = Application(ByCall.Store, ByCall.DataAs<MemberRequestViewModel>()?.RowId);
            return Found == null ? Reply.Fail(HttpStatusCode.NotFound, "查無申請資料") : Reply.Ok(Found["Signature"] ?? new JValue(new byte[0]));
        }

        [ApiRoute("api/CareMember/UploadSignature")]
        public static Reply UploadSignature(Call ByCall)
        {
            var Request = ByCall.DataAs<MemberRequestViewModel>();
            if (Request?.SignONData == null || Request.SignONData.Length == 0)
                return Reply.Ok(null, 1, "請先簽名");
            int Count = ByCall.Store.Update(Applications, x => (string)x["RowId"] == Request.RowId, x => x["Signature"] = Request.SignONData);
            return Count == 0 ? Reply.Fail(HttpStatusCode.NotFound, "查無申請資料") : Reply.Ok();
        }

        /// <summary>
        /// Whether the QR code the applicant shows (Item1) is the applicant's own and still valid, a
        /// code of the account of the application (Item2, or of the member of that RowId).
        /// </summary>
        [ApiRoute("api/Account/AuthQRData")]
        public static Reply AuthQRData(Call ByCall)
        {
            var Request = ByCall.DataAs<Tuple<string, string>>();
            var Found = Application(ByCall.Store, Request?.Item2);
            string AccountRowId = (string)Found?["AccountRowId"] ?? (string)Records.Member(ByCall.Store, Request?.Item2)?["AccountRowId"];
            bool Valid = Records.IsAccountCode(ByCall.Store, Request?.Item1, AccountRowId);
            if (Valid && Found != null)
                ByCall.Store.Update(Applications, x => (string)x["RowId"] == (string)Found["RowId"], x => x["QRAuthDateTime"] = DateTime.Now);
            return Reply.Ok(Valid);
        }

        /// <summary>
        /// The applications the citizen-card office checks (Data: a MemberCareValidateStatus, None
        /// for all), with what it decided.
        /// </summary>
        [ApiRoute("api/EvrivexMember/List")]
        public static Reply EvrivexMembers(Call ByCall)
        {
            var Status = ByCall.DataAs<MemberCareValidateStatus>();
            return Reply.Ok(ByCall.Store.Find(Applications, x => Status == MemberCareValidateStatus.None || (int?)x["ValidateStatus"] == (int)Status)
                .OrderByDescending(x => (DateTime)x["ApplyDateTime"])
                .Select(x => new EvrivexMemberListViewModel
                {
                    RowId = (string)x["RowId"],
                    MemberName = (string)x["Name"],
                    IdNo = (string)x["IdNo"],
                    Age = Records.AgeOf(x["BirthDate"]),
                    OrganizationName = (string)x["OrganizationName"],
                    ApplyDate = (DateTime?)x["ApplyDateTime"],
                    ValidateStatus = (MemberCareValidateStatus)((int?)x["ValidateStatus"] ?? 0),
                    AdministratorStatus = (MemberCareValidateResultStatus)((int?)x["AdministratorStatus"] ?? 0)
                }).ToList());
        }

        [ApiRoute("api/EvrivexMember/UpdateAdministratorStatus")]
        public static Reply UpdateAdministratorStatus(Call ByCall)
        {
            var Request = ByCall.DataAs<Tuple<string, MemberCareValidateResultStatus>>();
            int Count = ByCall.Store.Update(Applications, x => (string)x["RowId"] == Request?.Item1, x => x["AdministratorStatus"] = (int)Request.Item2);
            return Count == 0 ? Reply.Fail(HttpStatusCode.NotFound, "查無申請資料") : Reply.Ok();
        }

        /// <summary>
        /// The applications not yet taken on.
        /// </summary>
        [ApiRoute("api/Member/ApplyingCareMember/List")]
        public static Reply Applying(Call ByCall)
        {
            return Reply.Ok(ByCall.Store.Find(Applications, x => StatusOf(x) == MemberCareApplyStatus.Apply)
                .Select(x => new ApplyingCareMemberViewModel
                {
                    Name = (string)x["Name"],
                    ApplyDate = (DateTime)x["ApplyDateTime"],
                    HospitalName = (string)x["HospitalName"],
                    OrganizationName = (string)x["OrganizationName"]
                }).ToList());
        }

        /// <summary>
        /// Every clinic, with its hospital's code and name.
        /// </summary>
        private static List<JObject> Clinics(Store ByStore)
        {
            return ByStore.Find("Organizations").SelectMany(Hospital => (Hospital["Clinics"] ?? new JArray()).Children<JObject>().Select(x =>
            {
                x["HospitalCode"] = Hospital["Code"];
                x["HospitalName"] = Hospital["Name"];
                return x;
            })).ToList();
        }

        private static Reply Hospitals(Call ByCall, bool ByMatchOnly)
        {
            return Reply.Ok(ByCall.Store.Find("Organizations", x => !ByMatchOnly || (bool?)x["Match"] == true).Select(x => new JObject
            {
                ["Code"] = x["Code"],
                ["Name"] = x["Name"],
                ["CooperationOrganizationList"] = new JArray(Clinics(ByCall.Store).Where(y => (string)y["HospitalCode"] == (string)x["Code"]))
            }).ToList());
        }

        /// <summary>
        /// The clinics of a hospital (Item1; all when empty), a page (Item2) of them.
        /// </summary>
        private static Reply ClinicList(Call ByCall, bool ByMatchOnly)
        {
            var Request = ByCall.DataAs<Tuple<string, int>>() ?? Tuple.Create<string, int>(null, 1);
            var MatchHospitals = ByCall.Store.Find("Organizations", x => (bool?)x["Match"] == true).Select(x => (string)x["Code"]).ToList();
            return Reply.Ok(Records.Page(Clinics(ByCall.Store).Where(x => (string.IsNullOrEmpty(Request.Item1) || (string)x["HospitalCode"] == Request.Item1)
                && (!ByMatchOnly || MatchHospitals.Contains((string)x["HospitalCode"]))), Request.Item2));
        }

        [ApiRoute("api/Organization/Hospital")]
        public static Reply HospitalList(Call ByCall) => Hospitals(ByCall, false);

        [ApiRoute("api/Organization/MatchHospital")]
        public static Reply MatchHospitalList(Call ByCall) => Hospitals(ByCall, true);

        [ApiRoute("api/Organization/Clinic")]
        public static Reply Clinic(Call ByCall) => ClinicList(ByCall, false);

        [ApiRoute("api/Organization/MatchClinic")]
        public static Reply MatchClinic(Call ByCall) => ClinicList(ByCall, true);

        /// <summary>
        /// The phone of a hospital or clinic (Data: its code).
        /// </summary>
        [ApiRoute("api/Organization/GetPhone")]
        public static Reply Phone(Call ByCall)
        {
            string Code = ByCall.DataAs<string>();
            var Found = ByCall.Store.Find("Organizations").Concat(Clinics(ByCall.Store)).FirstOrDefault(x => (string)x["Code"] == Code);
            return Found == null ? Reply.Fail(HttpStatusCode.NotFound, "無法取得機構資料") : Reply.Ok((string)Found["Phone"]);
        }

        /// <summary>
        /// The applicant chooses the organization of a match (MatchOrganizationRequestViewModel):
        /// the application goes to it again as applied.
        /// </summary>
        [ApiRoute("api/Match/DoMatchOrganization")]
        public static Reply DoMatchOrganization(Call ByCall)
        {
            var Request = ByCall.DataAs<MatchOrganizationRequestViewModel>();
            var Clinic = Clinics(ByCall.Store).FirstOrDefault(x => (string)x["Code"] == Request?.OrganizationCode);
            if (Clinic == null)
                return Reply.Fail(HttpStatusCode.BadRequest, "請選擇機構");
            int Count = ByCall.Store.Update(Applications, x => (string)x["RowId"] == Request.ApplyCareMemberRowId && (string)x["AccountRowId"] == Records.Me(ByCall), x =>
            {
                x["OldHospitalCode"] = x["HospitalCode"];
                x["OldOrganizationCode"] = x["OrganizationCode"];
                x["OldHospitalName"] = x["HospitalName"];
                x["OldOrganizationName"] = x["OrganizationName"];
                x["HospitalCode"] = Clinic["HospitalCode"];
                x["HospitalName"] = Clinic["HospitalName"];
                x["OrganizationCode"] = Clinic["Code"];
                x["OrganizationName"] = Clinic["Name"];
                x["AgreeOrganizationSwitch"] = Request.AgreeOrganizationSwitch;
                x["Status"] = (int)MemberCareApplyStatus.Apply;
            });
            return Count == 0 ? Reply.Fail(HttpStatusCode.NotFound, "媒合失敗") : Reply.Ok();
        }
    }
}
