// Part of the stand-in web API (see StewardServer.cs): the routes of signing up and of the
// e-mail that belongs to an account: api/Register, api/Register/Email, the e-mail validation
// (api/Register/SendValidateEmail, api/Register/ValidateEmail — the link the mail carries —,
// api/Register/CheckValidateEmail) and api/ForgetPasscode/Generate. No mail leaves this machine:
// what would be mailed is printed, and kept in "EmailValidations" / "PasscodeResets".
using System;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;

namespace HealthSteward.Server
{
    public static class RegisterRoutes
    {
        /// <summary>
        /// A new account: with an e-mail and passcode (BindingType Email), which must be validated
        /// by mail, or with the id of a social or citizen-card sign-in ("AccountBindings"). It acts
        /// as 民眾 and starts with the first-time setup; the answer is its signed-in profile, as login
        /// gives it.
        /// </summary>
        [ApiRoute("api/Register", Open = true)]
        public static Reply Register(Call ByCall)
        {
            var Request = ByCall.DataAs<AppRegisterRequestViewModel>();
            bool ByEmail = Request.BindingType == AccountBindingType.Email;
            if (ByEmail && string.IsNullOrEmpty(Request.Account))
            {
                return Reply.Ok(null, (int)AppRegisterHandleStatus.EmailNullOrEmpty, "請輸入電子郵件信箱");
            }
            if (ByEmail && string.IsNullOrEmpty(Request.Passcode))
            {
                return Reply.Ok(null, (int)AppRegisterHandleStatus.PasswordNullOrEmpty, "請輸入密碼");
            }
            if (!ByEmail && string.IsNullOrEmpty(Request.BindingUserId))
            {
                return Reply.Ok(null, (int)AppRegisterHandleStatus.TokenNullOrEmpty, "無法取得授權的資料");
            }
            if (ByEmail ? ByCall.Store.Find("Accounts", x => (string)x["Account"] == Request.Account).Any() : AccountRoutes.BoundAccountRowId(ByCall.Store, Request.BindingType, Request.BindingUserId) != null)
            {
                return Reply.Ok(null, (int)AppRegisterHandleStatus.Registered, "此帳號已經註冊過了");
            }

            string AccountRowId = Guid.NewGuid().ToString();
            var Account = new JObject
            {
                ["Account"] = ByEmail ? Request.Account : null,
                ["Passcode"] = ByEmail ? Request.Passcode : null,
                ["AccountRowId"] = AccountRowId,
                ["Name"] = string.IsNullOrEmpty(Request.Name) ? Request.Account : Request.Name,
                ["PictureUrl"] = Request.PictureUrl,
                ["IsFirstUse"] = true,
                ["EmailValidated"] = !ByEmail,
                ["Roles"] = new JObject { ["Personal"] = "民眾" },
                ["Identities"] = new JObject { ["Personal"] = new JArray("NormalMember") },
                ["AuthorizationItems"] = new JObject()
            };
            ByCall.Store.Add("Accounts", Account);
            if (ByEmail)
            {
                SendValidation(ByCall.Store, AccountRowId, Request.Account);
            }
            else
            {
                ByCall.Store.Add("AccountBindings", new JObject { ["AccountRowId"] = AccountRowId, ["Type"] = (int)Request.BindingType, ["Id"] = Request.BindingUserId });
            }
            var Profile = Account.ToObject<LoginResponseViewModel>();
            Profile.Token = ByCall.Store.OpenSession(Account);
            return Reply.Ok(Profile);
        }

        /// <summary>
        /// Gives the signed-in account an e-mail login (Account = the e-mail, with its passcode),
        /// to be validated by mail; the answer is the account's row id.
        /// </summary>
        [ApiRoute("api/Register/Email")]
        public static Reply Email(Call ByCall)
        {
            var Request = ByCall.DataAs<AppRegisterRequestViewModel>();
            if (string.IsNullOrEmpty(Request.Account) || string.IsNullOrEmpty(Request.Passcode))
            {
                return Reply.Fail(HttpStatusCode.BadRequest, "請輸入電子郵件信箱與密碼");
            }
            if (ByCall.Store.Find("Accounts", x => (string)x["Account"] == Request.Account).Any())
            {
                return Reply.Fail(HttpStatusCode.Conflict, "此電子郵件信箱已經註冊過了");
            }
            string AccountRowId = (string)ByCall.Account["AccountRowId"];
            AccountRoutes.Change(ByCall, x =>
            {
                x["Account"] = Request.Account;
                x["Passcode"] = Request.Passcode;
                x["EmailValidated"] = false;
            });
            SendValidation(ByCall.Store, AccountRowId, Request.Account);
            return Reply.Ok(AccountRowId);
        }

        /// <summary>
        /// Whether the account (Data: its row id) has validated its e-mail.
        /// </summary>
        [ApiRoute("api/Register/CheckValidateEmail", Open = true)]
        public static Reply CheckValidateEmail(Call ByCall)
        {
            string AccountRowId = ByCall.DataAs<string>();
            var Account = ByCall.Store.Find("Accounts", x => (string)x["AccountRowId"] == AccountRowId).FirstOrDefault();
            return Account == null ? Reply.Fail(HttpStatusCode.NotFound, "查無此帳號") : Reply.Ok((bool?)Account["EmailValidated"] != false);
        }

        /// <summary>
        /// Mails the validation link again to the account (Data: its row id).
        /// </summary>
        [ApiRoute("api/Register/SendValidateEmail", Open = true)]
        public static Reply SendValidateEmail(Call ByCall)
        {
            string AccountRowId = ByCall.DataAs<string>();
            var Account = ByCall.Store.Find("Accounts", x => (string)x["AccountRowId"] == AccountRowId).FirstOrDefault();
            if (Account == null || string.IsNullOrEmpty((string)Account["Account"]))
            {
                return Reply.Fail(HttpStatusCode.NotFound, "查無此帳號");
            }
            SendValidation(ByCall.Store, AccountRowId, (string)Account["Account"]);
            return Reply.Ok();
        }

        /// <summary>
        /// The link of the validation mail (Data: its code): the account's e-mail is validated.
        /// </summary>
        [ApiRoute("api/Register/ValidateEmail", Open = true)]
        public static Reply ValidateEmail(Call ByCall)
        {
            string Code = ByCall.DataAs<string>();
            var Validation = ByCall.Store.Find("EmailValidations", x => (string)x["Code"] == Code).FirstOrDefault();
            if (Validation == null)
            {
                return Reply.Fail(HttpStatusCode.NotFound, "認證碼錯誤");
            }
            ByCall.Store.Update("Accounts", x => (string)x["AccountRowId"] == (string)Validation["AccountRowId"], x => x["EmailValidated"] = true);
            return Reply.Ok();
        }

        /// <summary>
        /// Mails a link to set a new passcode to the account of the e-mail (Data); an unknown
        /// e-mail is NotFound.
        /// </summary>
        [ApiRoute("api/ForgetPasscode/Generate", Open = true)]
        public static Reply ForgetPasscode(Call ByCall)
        {
            string Email = ByCall.DataAs<string>();
            var Account = ByCall.Store.Find("Accounts", x => !string.IsNullOrEmpty(Email) && (string)x["Account"] == Email).FirstOrDefault();
            if (Account == null)
            {
                return Reply.Fail(HttpStatusCode.NotFound, "查無此電子郵件信箱");
            }
            string Code = Guid.NewGuid().ToString("N");
            ByCall.Store.Add("PasscodeResets", new JObject { ["AccountRowId"] = Account["AccountRowId"], ["Code"] = Code, ["DateTime"] = DateTime.Now });
            Console.WriteLine("[mail] to " + Email + ": 重設密碼 " + Code);
            return Reply.Ok();
        }

        private static void SendValidation(Store ByStore, string ByAccountRowId, string ByEmail)
        {
            string Code = Guid.NewGuid().ToString("N");
            ByStore.Add("EmailValidations", new JObject { ["AccountRowId"] = ByAccountRowId, ["Code"] = Code });
            Console.WriteLine("[mail] to " + ByEmail + ": 帳號啟用 api/Register/ValidateEmail " + Code);
        }
    }
}
