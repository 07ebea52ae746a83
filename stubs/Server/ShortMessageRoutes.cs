// Part of the stand-in web API (see StewardServer.cs): the text-message (SMS) check of a phone:
// api/ShortMessage/Account/Send + /Validation (with the ID number: the account becomes a
// long-distance member) and /ReValidationSend + /ReValidation (another phone for the account).
// No message leaves this machine: the code is printed and kept in "ShortMessages".
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;

namespace HealthSteward.Server
{
    public static class ShortMessageRoutes
    {
        /// <summary>
        /// How long a sent code holds.
        /// </summary>
        private static readonly TimeSpan CodeLifetime = TimeSpan.FromMinutes(10);

        /// <summary>
        /// Sends a code to the phone for the ID number; an ID number another account holds is
        /// refused.
        /// </summary>
        [ApiRoute("api/ShortMessage/Account/Send")]
        public static Reply Send(Call ByCall)
        {
            var Request = ByCall.DataAs<SendMessageRequestViewModel>();
            string AccountRowId = (string)ByCall.Account["AccountRowId"];
            if (ByCall.Store.Find("Accounts", x => (string)x["IdNo"] == Request.IdNo && (string)x["AccountRowId"] != AccountRowId).Any())
            {
                return Reply.Ok(SendLongDistanceResult.IdNoExists);
            }
            SendCode(ByCall, Request);
            return Reply.Ok(SendLongDistanceResult.Success);
        }

        /// <summary>
        /// Checks the code (Item1) sent for the ID number (Item2): the account keeps its ID number
        /// and phone and becomes a long-distance member.
        /// </summary>
        [ApiRoute("api/ShortMessage/Account/Validation")]
        public static Reply Validation(Call ByCall)
        {
            var Request = ByCall.DataAs<Tuple<string, string>>();
            return Reply.Ok(Confirm(ByCall, Request.Item1, x => (string)x["IdNo"] == Request.Item2));
        }

        /// <summary>
        /// Sends a code to another phone of the account.
        /// </summary>
        [ApiRoute("api/ShortMessage/Account/ReValidationSend")]
        public static Reply ReValidationSend(Call ByCall)
        {
            var Request = ByCall.DataAs<SendMessageRequestViewModel>();
            Request.IdNo = (string)ByCall.Account["IdNo"];
            SendCode(ByCall, Request);
            return Reply.Ok(SendLongDistanceResult.Success);
        }

        /// <summary>
        /// Checks the code (Item1) sent to the phone (Item2): the account keeps the new phone.
        /// </summary>
        [ApiRoute("api/ShortMessage/Account/ReValidation")]
        public static Reply ReValidation(Call ByCall)
        {
            var Request = ByCall.DataAs<Tuple<string, string>>();
            return Reply.Ok(Confirm(ByCall, Request.Item1, x => (string)x["Phone"] == Request.Item2));
        }

        private static void SendCode(Call ByCall, SendMessageRequestViewModel ByRequest)
        {
            string Code = new Random().Next(0, 1000000).ToString("000000");
            ByCall.Store.Add("ShortMessages", new JObject
            {
                ["AccountRowId"] = ByCall.Account["AccountRowId"],
                ["IdNo"] = ByRequest.IdNo,
                ["Phone"] = ByRequest.PhoneNumber,
                ["Code"] = Code,
                ["SendDateTime"] = DateTime.Now
            });
            Console.WriteLine("[sms] to " + ByRequest.PhoneNumber + ": 認證碼 " + Code);
        }

        /// <summary>
        /// The account's latest code that matches; a wrong code fails, an old one has expired.
        /// </summary>
        private static ShowMessageValidateResult Confirm(Call ByCall, string ByCode, Func<JObject, bool> ByMatch)
        {
            string AccountRowId = (string)ByCall.Account["AccountRowId"];
            var Message = ByCall.Store.Find("ShortMessages", x => (string)x["AccountRowId"] == AccountRowId && ByMatch(x))
                .OrderByDescending(x => (DateTime)x["SendDateTime"]).FirstOrDefault();
            if (Message == null || (string)Message["Code"] != ByCode)
            {
                return ShowMessageValidateResult.AuthFail;
            }
            if (DateTime.Now - (DateTime)Message["SendDateTime"] > CodeLifetime)
            {
                return ShowMessageValidateResult.Expired;
            }
            AccountRoutes.Change(ByCall, x =>
            {
                x["IdNo"] = Message["IdNo"];
                x["Phone"] = Message["Phone"];
                x["LongDistanceMember"] = true;
                x["NotValidSMS"] = false;
            });
            return ShowMessageValidateResult.OK;
        }
    }
}
