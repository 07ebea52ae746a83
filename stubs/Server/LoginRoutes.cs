// Part of the stand-in web API (see StewardServer.cs): the routes of the app's start, sign-in and
// sign-out: api/Device, api/Register/GetPrivacyPolicyContent, api/Login/Enter, api/Login/Role,
// api/Login/Validation, api/Login/Exit.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;

namespace HealthSteward.Server
{
    public static class LoginRoutes
    {
        /// <summary>
        /// Keeps the device's public key (Data: base64 of PKCS#1 RSAPublicKey) under its id
        /// (header X-EVRIVEX-DID) and answers with the server's public key, the whole envelope
        /// encrypted for the device: RSA with PKCS#1 v1.5 padding, block by block.
        /// </summary>
        [ApiRoute("api/Device", Open = true)]
        public static Reply Device(Call ByCall)
        {
            string DeviceKey = ByCall.DataAs<string>();
            ByCall.Store.Add("Devices", new JObject { ["DeviceId"] = ByCall.Headers["X-EVRIVEX-DID"].ToString(), ["PublicKey"] = DeviceKey });
            byte[] Envelope = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new { Code = 0, Message = (string)null, Data = ByCall.Store.PublicKey }));
            using (var Rsa = RSA.Create())
            {
                Rsa.ImportRSAPublicKey(Convert.FromBase64String(DeviceKey), out _);
                int BlockSize = Rsa.KeySize / 8 - 11;
                var Body = new List<byte>();
                for (int i = 0; i < Envelope.Length; i += BlockSize)
                {
                    Body.AddRange(Rsa.Encrypt(Envelope.Skip(i).Take(BlockSize).ToArray(), RSAEncryptionPadding.Pkcs1));
                }
                return new Reply { Status = HttpStatusCode.OK, Body = Body.ToArray() };
            }
        }

        /// <summary>
        /// The privacy policy in force: the record of "PrivacyPolicies" with the highest version.
        /// </summary>
        [ApiRoute("api/Register/GetPrivacyPolicyContent", Open = true)]
        public static Reply PrivacyPolicy(Call ByCall)
        {
            var Latest = ByCall.Store.Find("PrivacyPolicies").OrderByDescending(x => (double)x["PrivacyPolicyVersion"]).FirstOrDefault();
            return Latest == null ? Reply.Fail(HttpStatusCode.NotFound, "沒有隱私權政策") : Reply.Ok(Latest);
        }

        /// <summary>
        /// Checks the account and passcode against "Accounts" (or, for a social or citizen-card
        /// sign-in, finds the account its id is bound to) and hands out a token with the account's
        /// profile; a wrong pair is answered with its LoginValidationCode.
        /// </summary>
        [ApiRoute("api/Login/Enter", Open = true)]
        public static Reply Enter(Call ByCall)
        {
            var Request = ByCall.DataAs<LoginRequestViewModel>();
            if (Request != null && Request.BindingType != AccountBindingType.None && Request.BindingType != AccountBindingType.Email && !string.IsNullOrEmpty(Request.BindingUserId))
            {
                // A social or citizen-card sign-in: the account its id is bound to.
                string AccountRowId = AccountRoutes.BoundAccountRowId(ByCall.Store, Request.BindingType, Request.BindingUserId);
                var Bound = ByCall.Store.Find("Accounts", x => AccountRowId != null && (string)x["AccountRowId"] == AccountRowId).FirstOrDefault();
                return Bound == null ? Reply.Ok(null, (int)LoginValidationCode.Failure, "此帳號尚未註冊") : Reply.Ok(Profile(Bound, ByCall.Store.OpenSession(Bound)));
            }
            if (Request == null || string.IsNullOrEmpty(Request.Account) || string.IsNullOrEmpty(Request.Passcode))
            {
                return Reply.Ok(null, (int)LoginValidationCode.AccountAndPasscodeEmpty, "請輸入帳號與密碼");
            }
            var Account = ByCall.Store.Find("Accounts", x => (string)x["Account"] == Request.Account && (string)x["Passcode"] == Request.Passcode).FirstOrDefault();
            if (Account == null)
            {
                return Reply.Ok(null, (int)LoginValidationCode.Failure, "帳號或密碼錯誤");
            }
            return Reply.Ok(Profile(Account, ByCall.Store.OpenSession(Account)));
        }

        /// <summary>
        /// The signed-in account's profile again, for a token still valid.
        /// </summary>
        [ApiRoute("api/Login/Validation")]
        public static Reply Validation(Call ByCall)
        {
            return Reply.Ok(Profile(ByCall.Account, ByCall.Token));
        }

        /// <summary>
        /// Makes one of the account's roles (Data) the one it acts in.
        /// </summary>
        [ApiRoute("api/Login/Role")]
        public static Reply Role(Call ByCall)
        {
            var Role = ByCall.DataAs<Role>();
            if (!Profile(ByCall.Account, ByCall.Token).Roles.ContainsKey(Role))
            {
                return Reply.Fail(HttpStatusCode.Forbidden, "沒有這個角色");
            }
            ByCall.Session.CurrentRole = Role;
            return Reply.Ok();
        }

        [ApiRoute("api/Login/Exit")]
        public static Reply Exit(Call ByCall)
        {
            ByCall.Store.CloseSession(ByCall.Token);
            return Reply.Ok();
        }

        private static LoginResponseViewModel Profile(JObject ByAccount, string ByToken)
        {
            var Result = ByAccount.ToObject<LoginResponseViewModel>();
            Result.Token = ByToken;
            return Result;
        }
    }
}
