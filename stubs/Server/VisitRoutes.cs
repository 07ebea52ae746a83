// Part of the stand-in web API (see StewardServer.cs): the routes of the home visits: the schedule,
// the check-in at the member's (the member's QR code, signature or ID card), the record of the visit
// and its to-dos, visits recorded afterwards, and the evaluations. A planned visit is a record of
// "VisitSchedules" (MemberRowId, ScheduleDate, Status: a VisitScheduleStatus), a visit one of
// "Visits" (ScheduleRowId, MemberRowId, BeginDatetime, EndDatetime, VisitStatus, InputSource,
// Remarks, ToDos), an evaluation one of "Evaluations" (EvaluationDataViewModel).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;

namespace HealthSteward.Server
{
    public static class VisitRoutes
    {
        private const string Schedules = "VisitSchedules";
        private const string Visits = "Visits";
        private const string InvalidCode = "條碼過期或無效，請重新產生條碼後再試一次。";

        private static readonly Dictionary<VisitScheduleStatus, string> StatusTexts = new Dictionary<VisitScheduleStatus, string>
        {
            { VisitScheduleStatus.None, "未訪視" },
            { VisitScheduleStatus.NotFinish, "未完成" },
            { VisitScheduleStatus.Finish, "已完成" },
            { VisitScheduleStatus.Cancel, "已取消" },
        };

        private static VisitScheduleStatus StatusOf(JToken ByStatus)
        {
            return (VisitScheduleStatus)((int?)ByStatus ?? 0);
        }

        private static JObject Schedule(JObject ByRecord)
        {
            ByRecord["VisitStatus"] = StatusTexts[StatusOf(ByRecord["Status"])];
            return ByRecord;
        }

        /// <summary>
        /// The planned visits of a member (VisitRequestViewModel.MemberRowId) but the cancelled ones,
        /// or of every member, by date.
        /// </summary>
        [ApiRoute("api/Visit/GetVisitScheduleListData")]
        public static Reply ScheduleList(Call ByCall)
        {
            var Request = ByCall.DataAs<VisitRequestViewModel>() ?? new VisitRequestViewModel();
            return Reply.Ok(ByCall.Store.Find(Schedules, x => string.IsNullOrEmpty(Request.MemberRowId)
                || (string)x["MemberRowId"] == Request.MemberRowId && StatusOf(x["Status"]) != VisitScheduleStatus.Cancel)
                .OrderBy(x => (DateTime)x["ScheduleDate"]).Select(Schedule).ToList());
        }

        /// <summary>
        /// A member's visits planned for today and not yet done or cancelled.
        /// </summary>
        [ApiRoute("api/Visit/Schedule/ToDayData")]
        public static Reply ScheduleToday(Call ByCall)
        {
            var Request = ByCall.DataAs<VisitRequestViewModel>() ?? new VisitRequestViewModel();
            return Reply.Ok(ByCall.Store.Find(Schedules, x => (string)x["MemberRowId"] == Request.MemberRowId && ((DateTime)x["ScheduleDate"]).Date == DateTime.Today
                && StatusOf(x["Status"]) != VisitScheduleStatus.Finish && StatusOf(x["Status"]) != VisitScheduleStatus.Cancel)
                .OrderBy(x => (DateTime)x["ScheduleDate"]).Select(Schedule).ToList());
        }

        /// <summary>
        /// Plans a visit to a member (MemberRowId, ScheduleDateTime, Remarks).
        /// </summary>
        [ApiRoute("api/Visit/ScheduleData/Save")]
        public static Reply SaveSchedule(Call ByCall)
        {
            var Request = ByCall.DataAs<VisitRequestViewModel>();
            var Member = Records.Member(ByCall.Store, Request?.MemberRowId);
            if (Member == null)
                return Reply.Fail(HttpStatusCode.NotFound, "查無此會員");
            if (!Request.ScheduleDateTime.HasValue || Request.ScheduleDateTime.Value.Date < DateTime.Today)
                return Reply.Fail(HttpStatusCode.BadRequest, "無法預約過去日期");
            string RowId = Records.NewRowId();
            ByCall.Store.Add(Schedules, new JObject
            {
                ["RowId"] = RowId,
                ["MemberRowId"] = Member["RowId"],
                ["MemberName"] = Member["MemberName"],
                ["ScheduleDate"] = Request.ScheduleDateTime.Value,
                ["Status"] = (int)VisitScheduleStatus.NotFinish,
                ["VisitOrgName"] = Member["OrganizationName"],
                ["Remarks"] = Request.Remarks
            });
            return Reply.Ok(RowId);
        }

        /// <summary>
        /// Cancels a planned visit (RowId) for the reason given (CaneclReason).
        /// </summary>
        [ApiRoute("api/Visit/ScheduleData/Cancel")]
        public static Reply CancelSchedule(Call ByCall)
        {
            var Request = ByCall.DataAs<VisitRequestViewModel>();
            if (string.IsNullOrEmpty(Request?.CaneclReason))
                return Reply.Fail(HttpStatusCode.BadRequest, "請先輸入取消原因");
            int Count = ByCall.Store.Update(Schedules, x => (string)x["RowId"] == Request.RowId, x =>
            {
                x["Status"] = (int)VisitScheduleStatus.Cancel;
                x["CancelReason"] = Request.CaneclReason;
            });
            return Count == 0 ? Reply.Fail(HttpStatusCode.NotFound, "查無此排程") : Reply.Ok();
        }

        /// <summary>
        /// The visits of a member (MemberRowId), or of every member, of a status (VisitStatus or
        /// ResultStatus; All or none for every one), newest first, a page.
        /// </summary>
        [ApiRoute("api/Visit/GetVisitDataList")]
        public static Reply VisitList(Call ByCall)
        {
            var Request = ByCall.DataAs<VisitRequestViewModel>() ?? new VisitRequestViewModel();
            var Status = Request.VisitStatus ?? Request.ResultStatus;
            var Found = ByCall.Store.Find(Visits, x => (string.IsNullOrEmpty(Request.MemberRowId) || (string)x["MemberRowId"] == Request.MemberRowId)
                && (Status == null || Status == VisitScheduleStatus.All || Status == VisitScheduleStatus.None || StatusOf(x["VisitStatus"]) == Status))
                .OrderByDescending(x => (DateTime?)x["BeginDatetime"]);
            return Reply.Ok(Records.Page(Found, Request.PageIndex));
        }

        /// <summary>
        /// Starts the visit of a planned visit (IsBegin), checked by the way the member was
        /// identified; or, after the visit, marks it checked again. The answer is the visit's RowId.
        /// </summary>
        private static Reply CheckIn(Call ByCall, VisitRequestViewModel ByRequest, string ByWay)
        {
            var Member = Records.Member(ByCall.Store, ByRequest.MemberRowId);
            var Planned = ByCall.Store.Find(Schedules, x => (string)x["RowId"] == ByRequest.ScheduleRowId).FirstOrDefault();
            if (Member == null || Planned == null)
                return Reply.Fail(HttpStatusCode.NotFound, "查無此排程");
            var Started = ByCall.Store.Find(Visits, x => (string)x["ScheduleRowId"] == ByRequest.ScheduleRowId).FirstOrDefault();
            if (!ByRequest.IsBegin)
            {
                if (Started == null)
                    return Reply.Fail(HttpStatusCode.NotFound, "尚未開始訪視");
                ByCall.Store.Update(Visits, x => (string)x["RowId"] == (string)Started["RowId"], x => x["EndCheckIn"] = ByWay);
                return Reply.Ok((string)Started["RowId"]);
            }
            if (Started != null)
                return Reply.Ok((string)Started["RowId"]);
            string RowId = Records.NewRowId();
            ByCall.Store.Add(Visits, new JObject
            {
                ["RowId"] = RowId,
                ["VisitRecordSeq"] = Records.NextSeq(ByCall.Store, Visits, "VisitRecordSeq"),
                ["ScheduleRowId"] = ByRequest.ScheduleRowId,
                ["MemberRowId"] = Member["RowId"],
                ["MemberSeq"] = Member["MemberSeq"],
                ["MemberName"] = Member["MemberName"],
                ["BeginDatetime"] = DateTime.Now,
                ["VisitStatus"] = (int)VisitScheduleStatus.NotFinish,
                ["InputSource"] = (int)VisitInputSource.Me,
                ["BeginCheckIn"] = ByWay,
                ["SignatureImage"] = ByRequest.SignatureImage,
                ["ToDos"] = new JArray()
            });
            return Reply.Ok(RowId);
        }

        /// <summary>
        /// Check-in by the member's QR code, a valid code of the member's account; otherwise the
        /// answer's Data is the invalid-code text.
        /// </summary>
        [ApiRoute("api/Visit/Auth/QrCode")]
        public static Reply AuthQrCode(Call ByCall)
        {
            var Request = ByCall.DataAs<VisitRequestViewModel>() ?? new VisitRequestViewModel();
            string AccountRowId = (string)Records.Member(ByCall.Store, Request.MemberRowId)?["AccountRowId"];
            return Records.IsAccountCode(ByCall.Store, Request.QrCode, AccountRowId) ? CheckIn(ByCall, Request, "QrCode") : Reply.Ok(InvalidCode);
        }

        /// <summary>
        /// Check-in by the member's handwritten signature (SignatureImage).
        /// </summary>
        [ApiRoute("api/Visit/Auth/SignatureImage")]
        public static Reply AuthSignature(Call ByCall)
        {
            var Request = ByCall.DataAs<VisitRequestViewModel>() ?? new VisitRequestViewModel();
            if (Request.SignatureImage == null || Request.SignatureImage.Length == 0)
                return Reply.Fail(HttpStatusCode.BadRequest, "請先簽名");
            return CheckIn(ByCall, Request, "Signature");
        }

        /// <summary>
        /// Check-in by the member's ID card, whose number the app read and matched.
        /// </summary>
        [ApiRoute("api/Visit/Auth/OCR")]
        public static Reply AuthOcr(Call ByCall)
        {
            return CheckIn(ByCall, ByCall.DataAs<VisitRequestViewModel>() ?? new VisitRequestViewModel(), "IdCard");
        }

        private static JObject Visit(Store ByStore, VisitRequestViewModel ByRequest)
        {
            string RowId = string.IsNullOrEmpty(ByRequest?.RowId) ? ByRequest?.VisitRowId : ByRequest.RowId;
            return ByStore.Find(Visits, x => (string)x["RowId"] == RowId).FirstOrDefault();
        }

        /// <summary>
        /// A visit (RowId or VisitRowId) with its to-dos and those of the member's visit before.
        /// </summary>
        [ApiRoute("api/Visit/Data")]
        public static Reply Data(Call ByCall)
        {
            var Found = Visit(ByCall.Store, ByCall.DataAs<VisitRequestViewModel>());
            if (Found == null)
                return Reply.Fail(HttpStatusCode.NotFound, "查無訪視資料");
            var Before = ByCall.Store.Find(Visits, x => (string)x["MemberRowId"] == (string)Found["MemberRowId"] && (DateTime?)x["BeginDatetime"] < (DateTime?)Found["BeginDatetime"])
                .OrderByDescending(x => (DateTime?)x["BeginDatetime"]).FirstOrDefault();
            Found["VisitToDoViewModeles"] = Found["ToDos"] ?? new JArray();
            Found["LastVisitToDoViewModeles"] = Before?["ToDos"] ?? new JArray();
            return Reply.Ok(Found);
        }

        /// <summary>
        /// A to-do of a visit: ticks one (ToDoRowId, of this visit or the one before) done or not
        /// (ToDoCheck), or adds one (ToDoContent) to the visit (RowId) and answers its RowId.
        /// </summary>
        [ApiRoute("api/Visit/Save/ToDoData")]
        public static Reply SaveToDo(Call ByCall)
        {
            var Request = ByCall.DataAs<VisitRequestViewModel>();
            var Found = Visit(ByCall.Store, Request);
            if (Found == null)
                return Reply.Fail(HttpStatusCode.NotFound, "查無訪視資料");
            var Status = (int)(Request.ToDoCheck ? ToDoStatus.Finish : ToDoStatus.NotFinish);
            if (!string.IsNullOrEmpty(Request.ToDoRowId))
            {
                ByCall.Store.Update(Visits, x => (string)x["MemberRowId"] == (string)Found["MemberRowId"], x =>
                {
                    foreach (var LoopToDo in (x["ToDos"] ?? new JArray()).Children<JObject>().Where(y => (string)y["RowId"] == Request.ToDoRowId))
                        LoopToDo["Status"] = Status;
                });
                return Reply.Ok(Request.ToDoRowId);
            }
            if (string.IsNullOrWhiteSpace(Request.ToDoContent))
                return Reply.Fail(HttpStatusCode.BadRequest, "請輸入待辦事項");
            string RowId = Records.NewRowId();
            ByCall.Store.Update(Visits, x => (string)x["RowId"] == (string)Found["RowId"], x =>
            {
                var ToDos = x["ToDos"] as JArray ?? new JArray();
                ToDos.Add(new JObject { ["RowId"] = RowId, ["VisitRecordSeq"] = x["VisitRecordSeq"], ["Content"] = Request.ToDoContent, ["Status"] = Status });
                x["ToDos"] = ToDos;
            });
            return Reply.Ok(RowId);
        }

        /// <summary>
        /// The visit's remarks (RowId, Remarks); an end time (VisitEndDateTime) ends the visit and
        /// its planned visit.
        /// </summary>
        [ApiRoute("api/Visit/Save/VisitData")]
        public static Reply SaveVisit(Call ByCall)
        {
            var Request = ByCall.DataAs<VisitRequestViewModel>();
            var Found = Visit(ByCall.Store, Request);
            if (Found == null)
                return Reply.Fail(HttpStatusCode.NotFound, "查無訪視資料");
            if (StatusOf(Found["VisitStatus"]) == VisitScheduleStatus.Finish)
                return Reply.Fail(HttpStatusCode.BadRequest, "記錄完成後內容不可修改");
            bool Ending = Request.VisitEndDateTime != default(DateTime);
            ByCall.Store.Update(Visits, x => (string)x["RowId"] == (string)Found["RowId"], x =>
            {
                if (Request.Remarks != null)
                    x["Remarks"] = Request.Remarks;
                if (Ending)
                {
                    x["EndDatetime"] = Request.VisitEndDateTime;
                    x["VisitStatus"] = (int)VisitScheduleStatus.Finish;
                }
            });
            if (Ending)
                ByCall.Store.Update(Schedules, x => (string)x["RowId"] == (string)Found["ScheduleRowId"], x => x["Status"] = (int)VisitScheduleStatus.Finish);
            return Reply.Ok();
        }

        /// <summary>
        /// A visit recorded afterwards (MemberRowId, VisitBeginDateTime, VisitEndDateTime, Remarks):
        /// a new one, or the one of RowId changed; the answer is its RowId.
        /// </summary>
        [ApiRoute("api/Visit/Save/VisitAfterData")]
        public static Reply SaveVisitAfter(Call ByCall)
        {
            var Request = ByCall.DataAs<VisitRequestViewModel>();
            var Member = Records.Member(ByCall.Store, Request?.MemberRowId);
            if (Member == null)
                return Reply.Fail(HttpStatusCode.NotFound, "查無此會員");
            if (Request.VisitEndDateTime < Request.VisitBeginDateTime)
                return Reply.Fail(HttpStatusCode.BadRequest, "結束時間不可早於開始時間");
            var Found = Visit(ByCall.Store, Request);
            string RowId = (string)Found?["RowId"] ?? Records.NewRowId();
            Action<JObject> Fill = x =>
            {
                x["BeginDatetime"] = Request.VisitBeginDateTime;
                x["EndDatetime"] = Request.VisitEndDateTime;
                x["Remarks"] = Request.Remarks;
                x["VisitStatus"] = (int)VisitScheduleStatus.Finish;
            };
            if (Found != null)
            {
                ByCall.Store.Update(Visits, x => (string)x["RowId"] == RowId, Fill);
                return Reply.Ok(RowId);
            }
            var Record = new JObject
            {
                ["RowId"] = RowId,
                ["VisitRecordSeq"] = Records.NextSeq(ByCall.Store, Visits, "VisitRecordSeq"),
                ["MemberRowId"] = Member["RowId"],
                ["MemberSeq"] = Member["MemberSeq"],
                ["MemberName"] = Member["MemberName"],
                ["InputSource"] = (int)VisitInputSource.AfterInput,
                ["ToDos"] = new JArray()
            };
            Fill(Record);
            ByCall.Store.Add(Visits, Record);
            return Reply.Ok(RowId);
        }

        /// <summary>
        /// The evaluations of a member (MemberRowId), newest first.
        /// </summary>
        [ApiRoute("api/Visit/Evaluation/List")]
        public static Reply EvaluationList(Call ByCall)
        {
            var Request = ByCall.DataAs<VisitRequestViewModel>() ?? new VisitRequestViewModel();
            return Reply.Ok(ByCall.Store.Find("Evaluations", x => (string)x["MemberRowId"] == Request.MemberRowId)
                .OrderByDescending(x => (DateTime)x["CreateDate"]).ToList());
        }

        /// <summary>
        /// An evaluation: the one of RowId, else the newest of the visit (VisitRowId) or of the member
        /// (MemberRowId); a new one when there is none.
        /// </summary>
        [ApiRoute("api/Visit/Evaluation/Data")]
        public static Reply EvaluationData(Call ByCall)
        {
            var Request = ByCall.DataAs<VisitRequestViewModel>() ?? new VisitRequestViewModel();
            var Found = ByCall.Store.Find("Evaluations", x => !string.IsNullOrEmpty(Request.RowId) ? (string)x["RowId"] == Request.RowId
                : !string.IsNullOrEmpty(Request.VisitRowId) ? (string)x["VisitRowId"] == Request.VisitRowId
                : (string)x["MemberRowId"] == Request.MemberRowId).OrderByDescending(x => (DateTime)x["CreateDate"]).FirstOrDefault();
            return Reply.Ok(Found ?? new JObject { ["MemberRowId"] = Request.MemberRowId, ["VisitRowId"] = Request.VisitRowId });
        }

        /// <summary>
        /// Keeps an evaluation (EvaluationDataViewModel): the one of its RowId changed, else a new one
        /// of its visit's member (VisitRowId) or of its member.
        /// </summary>
        [ApiRoute("api/Visit/Evaluation/Save")]
        public static Reply SaveEvaluation(Call ByCall)
        {
            var Evaluation = ByCall.Data as JObject;
            if (Evaluation == null)
                return Reply.Fail(HttpStatusCode.BadRequest, "沒有評估資料");
            string RowId = (string)Evaluation["RowId"];
            if (!string.IsNullOrEmpty(RowId) && ByCall.Store.Find("Evaluations", x => (string)x["RowId"] == RowId).Any())
            {
                ByCall.Store.Update("Evaluations", x => (string)x["RowId"] == RowId, x => x.Merge(Evaluation));
                return Reply.Ok();
            }
            var OfVisit = ByCall.Store.Find(Visits, x => (string)x["RowId"] == (string)Evaluation["VisitRowId"]).FirstOrDefault();
            if (OfVisit != null)
            {
                Evaluation["MemberRowId"] = OfVisit["MemberRowId"];
                Evaluation["VisitRecordSeq"] = OfVisit["VisitRecordSeq"];
            }
            if (string.IsNullOrEmpty((string)Evaluation["MemberRowId"]))
                return Reply.Fail(HttpStatusCode.BadRequest, "查無此會員");
            Evaluation["RowId"] = Records.NewRowId();
            Evaluation["CreateDate"] = DateTime.Now;
            ByCall.Store.Add("Evaluations", Evaluation);
            return Reply.Ok();
        }
    }
}
