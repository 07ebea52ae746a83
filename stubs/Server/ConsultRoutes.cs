// Part of the stand-in web API (see StewardServer.cs): the routes of online consultation
// (api/Consult/…): the list of questions, a conversation page by page, asking, replying and
// rating, read marks, one question's head and the consultation phone. Questions are the records
// of "ConsultHeads" (AccountRowId: who asked), their messages those of "ConsultBodies"
// (AccountRowId: who wrote); "ConsultPhones" holds each member's consultation phone.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;

namespace HealthSteward.Server
{
    public static class ConsultRoutes
    {
        private const int PageSize = 10;

        /// <summary>
        /// One page of the questions, newest first, with the count of pages: a member's own, or for
        /// staff every member's (or one member's: HospitalPatientRowId), of the category, status
        /// and title asked for.
        /// </summary>
        [ApiRoute("api/Consult/HeadList")]
        public static Reply HeadList(Call ByCall)
        {
            var Request = ByCall.DataAs<ConsultHeadListRequestViewModel>() ?? new ConsultHeadListRequestViewModel();
            var List = Heads(ByCall)
                .Where(x => string.IsNullOrEmpty(Request.HospitalPatientRowId) || (string)x["AccountRowId"] == Request.HospitalPatientRowId)
                .Where(x => Request.Category == 0 || Request.Category == ConsultCategory.All || x["Category"].ToObject<ConsultCategory>() == Request.Category)
                .Where(x => Request.Status == null || Request.Status == ConsultStatus.All || x["Status"].ToObject<ConsultStatus>() == Request.Status)
                .Where(x => string.IsNullOrEmpty(Request.Title) || ((string)x["Title"]).Contains(Request.Title))
                .OrderByDescending(x => (DateTime)x["CreateDateTime"]).ToList();
            return Reply.Ok(new JObject
            {
                ["List"] = new JArray(List.Skip((Math.Max(Request.CurrentPage, 1) - 1) * PageSize).Take(PageSize)),
                ["TotalPageCount"] = (List.Count + PageSize - 1) / PageSize
            });
        }

        /// <summary>
        /// The count of pages and one page of the conversation (page 1 the newest messages), with
        /// its head; IsSelfMessage marks the asker's own.
        /// </summary>
        [ApiRoute("api/Consult/Conversation")]
        public static Reply Conversation(Call ByCall)
        {
            var Request = ByCall.DataAs<ConsultBodyRequestViewModel>();
            var Head = Heads(ByCall).FirstOrDefault(x => (string)x["RowId"] == Request?.HeadRowId);
            if (Head == null)
            {
                return Reply.Fail(HttpStatusCode.NotFound, "查無此諮詢");
            }
            var Bodies = ByCall.Store.Find("ConsultBodies", x => (string)x["HeadRowId"] == Request.HeadRowId)
                .OrderByDescending(x => (DateTime)x["CreateDateTime"]).ToList();
            var Page = Bodies.Skip((Math.Max(Request.CurrentPage, 1) - 1) * PageSize).Take(PageSize).Select(x => Body(ByCall, x));
            return Reply.Ok(new JObject
            {
                ["Item1"] = (Bodies.Count + PageSize - 1) / PageSize,
                ["Item2"] = new JObject { ["Head"] = Head, ["Bodys"] = new JArray(Page) }
            });
        }

        /// <summary>
        /// A new question of the account, with its content as the first message.
        /// </summary>
        [ApiRoute("api/Consult/ConsultAddQuestion")]
        public static Reply AddQuestion(Call ByCall)
        {
            var Request = ByCall.DataAs<ConsultQuestionRequestViewModel>();
            if (Request == null || string.IsNullOrEmpty(Request.Title) || string.IsNullOrEmpty(Request.Content))
            {
                return Reply.Fail(HttpStatusCode.BadRequest, "主旨與內容不可空白");
            }
            string RowId = Guid.NewGuid().ToString();
            ByCall.Store.Add("ConsultHeads", new JObject
            {
                ["RowId"] = RowId,
                ["AccountRowId"] = ByCall.Account["AccountRowId"],
                ["Title"] = Request.Title,
                ["Category"] = (int)Request.Category,
                ["Status"] = (int)ConsultStatus.New,
                ["RateScore"] = null,
                ["RateDateTime"] = null,
                ["CreateDateTime"] = DateTime.Now
            });
            AddBody(ByCall, RowId, Request.Content);
            return Reply.Ok(true);
        }

        /// <summary>
        /// A reply to the question; with a RateScore it rates the question and closes it. A staff
        /// reply leaves the question 有新回覆 (Open), a member's 待回覆 (Reply).
        /// </summary>
        [ApiRoute("api/Consult/ConsultAddCentent")]
        public static Reply AddContent(Call ByCall)
        {
            var Request = ByCall.DataAs<ConsultConversationRequestViewModel>();
            var Head = Heads(ByCall).FirstOrDefault(x => (string)x["RowId"] == Request?.HeadRowId);
            if (Head == null)
            {
                return Reply.Fail(HttpStatusCode.NotFound, "查無此諮詢");
            }
            if ((int?)Head["RateScore"] != null)
            {
                return Reply.Fail(HttpStatusCode.BadRequest, "此諮詢已評分");
            }
            var Status = Request.RateScore > 0 ? ConsultStatus.Rated : IsStaff(ByCall) ? ConsultStatus.Open : ConsultStatus.Reply;
            ByCall.Store.Update("ConsultHeads", x => (string)x["RowId"] == Request.HeadRowId, x =>
            {
                x["Status"] = (int)Status;
                if (Request.RateScore > 0)
                {
                    x["RateScore"] = Request.RateScore;
                    x["RateDateTime"] = DateTime.Now;
                }
            });
            if (IsStaff(ByCall) && !string.IsNullOrEmpty(Request.Content))
            {
                // The push that would tell the asker of the reply, for the host's push command.
                Console.WriteLine("[push] to " + ByCall.Store.Find("Accounts", x => (string)x["AccountRowId"] == (string)Head["AccountRowId"]).FirstOrDefault()?["Account"] + ": 諮詢有新回覆 "
                    + new JObject { ["DataType"] = nameof(PushNotificationDataType.ConsultNew), ["Data"] = Request.HeadRowId }.ToString(Newtonsoft.Json.Formatting.None));
            }
            return Reply.Ok(string.IsNullOrEmpty(Request.Content) ? null : Body(ByCall, AddBody(ByCall, Request.HeadRowId, Request.Content)));
        }

        /// <summary>
        /// The account's consultation phone.
        /// </summary>
        [ApiRoute("api/Consult/GetPhone")]
        public static Reply GetPhone(Call ByCall)
        {
            var Phone = ByCall.Store.Find("ConsultPhones", x => (string)x["AccountRowId"] == (string)ByCall.Account["AccountRowId"]).FirstOrDefault();
            return Phone == null ? Reply.Fail(HttpStatusCode.NotFound, "查無院所電話") : Reply.Ok((string)Phone["Phone"]);
        }

        /// <summary>
        /// Marks the messages of the question (Data: its RowId) that others wrote read.
        /// </summary>
        [ApiRoute("api/Consult/SetReader")]
        public static Reply SetReader(Call ByCall)
        {
            string HeadRowId = ByCall.DataAs<string>();
            if (!Heads(ByCall).Any(x => (string)x["RowId"] == HeadRowId))
            {
                return Reply.Fail(HttpStatusCode.NotFound, "查無此諮詢");
            }
            ByCall.Store.Update("ConsultBodies", x => (string)x["HeadRowId"] == HeadRowId && !Own(ByCall, x) && !(bool)x["IsRead"], x =>
            {
                x["IsRead"] = true;
                x["ReadDateTime"] = DateTime.Now;
            });
            return Reply.Ok();
        }

        [ApiRoute("api/Consult/GetHead")]
        public static Reply GetHead(Call ByCall)
        {
            var Head = Heads(ByCall).FirstOrDefault(x => (string)x["RowId"] == ByCall.DataAs<string>());
            return Head == null ? Reply.Fail(HttpStatusCode.NotFound, "查無此諮詢") : Reply.Ok(Head);
        }

        /// <summary>
        /// The roles that answer questions: the admin group and the hospital staff.
        /// </summary>
        private static bool IsStaff(Call ByCall)
        {
            var Role = ByCall.Session.CurrentRole;
            return Commons.IsInAdminGroup(Role) || new[] { NorreDor.HealthSteward.Role.LongTermCarer, NorreDor.HealthSteward.Role.Family,
                NorreDor.HealthSteward.Role.HospitalNurse, NorreDor.HealthSteward.Role.HospitalNurseHead, NorreDor.HealthSteward.Role.Doctor,
                NorreDor.HealthSteward.Role.EvrivexLongTermCare }.Contains(Role);
        }

        /// <summary>
        /// The questions the account may read: its own, or every one for staff.
        /// </summary>
        private static List<JObject> Heads(Call ByCall)
        {
            return ByCall.Store.Find("ConsultHeads", x => IsStaff(ByCall) || Own(ByCall, x));
        }

        private static bool Own(Call ByCall, JObject ByRecord)
        {
            return (string)ByRecord["AccountRowId"] == (string)ByCall.Account["AccountRowId"];
        }

        private static JObject AddBody(Call ByCall, string ByHeadRowId, string ByContent)
        {
            var Body = new JObject
            {
                ["RowId"] = Guid.NewGuid().ToString(),
                ["HeadRowId"] = ByHeadRowId,
                ["AccountRowId"] = ByCall.Account["AccountRowId"],
                ["Content"] = ByContent,
                ["Type"] = (int)(IsStaff(ByCall) ? ResponseType.Admin : ResponseType.Member),
                ["IsRead"] = false,
                ["ReadDateTime"] = null,
                ["CreateDateTime"] = DateTime.Now
            };
            ByCall.Store.Add("ConsultBodies", Body);
            return Body;
        }

        /// <summary>
        /// The message as the reader sees it (ConsultBodyResponseViewModel).
        /// </summary>
        private static JObject Body(Call ByCall, JObject ByBody)
        {
            var Result = (JObject)ByBody.DeepClone();
            Result["IsSelfMessage"] = Own(ByCall, ByBody);
            return Result;
        }
    }
}
