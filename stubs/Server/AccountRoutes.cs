// Part of the stand-in web API (see StewardServer.cs): the signed-in account's own data: the
// first-time setup (api/FirstTimeUse, /LatestContent), api/Account/Data, /BasicData, /Binding,
// /ChangePasscode, the head images (/HeadImageList, /HeadImageData/Save, /Delete), the
// authentication QR code (/QRCode, checked by api/Account/AuthQRData) and the app's version
// history (api/VersionInformation, /List). The account's fields live on its record in "Accounts".
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;

namespace HealthSteward.Server
{
    public static class AccountRoutes
    {
        /// <summary>
        /// How long an authentication QR code holds.
        /// </summary>
        private static readonly TimeSpan QRCodeLifetime = TimeSpan.FromMinutes(3);

        /// <summary>
        /// Changes the signed-in account's record.
        /// </summary>
        public static void Change(Call ByCall, Action<JObject> ByChange)
        {
            ByCall.Store.Update("Accounts", x => ReferenceEquals(x, ByCall.Account), ByChange);
        }

        /// <summary>
        /// The row id of the account a social or citizen-card sign-in id is bound to; null when none.
        /// </summary>
        public static string BoundAccountRowId(Store ByStore, AccountBindingType ByType, string ById)
        {
            return (string)ByStore.Find("AccountBindings", x => (int)x["Type"] == (int)ByType && (string)x["Id"] == ById).Select(x => x["AccountRowId"]).FirstOrDefault();
        }

        /// <summary>
        /// The texts the first-time setup shows: the privacy policy in force and the latest notice
        /// on keeping data in the cloud ("SaveInCloudTexts").
        /// </summary>
        [ApiRoute("api/FirstTimeUse/LatestContent")]
        public static Reply FirstTimeUseLatestContent(Call ByCall)
        {
            var Policy = ByCall.Store.Find("PrivacyPolicies").OrderByDescending(x => (double)x["PrivacyPolicyVersion"]).FirstOrDefault();
            var Cloud = ByCall.Store.Find("SaveInCloudTexts").OrderByDescending(x => (DateTime)x["EffectDateBegin"]).FirstOrDefault();
            return Reply.Ok(new FirstTimeUseTextResponseViewModel
            {
                PrivacyPolicyRowId = (string)Policy?["PrivacyPolicyRowId"],
                PrivacyPolicyContent = (string)Policy?["PrivacyPolicyContent"],
                SaveInCloudRowId = (string)Cloud?["RowId"],
                SaveInCloudContent = (string)Cloud?["Content"]
            });
        }

        /// <summary>
        /// The first-time setup: the basic data, the head image and which data may be kept in the
        /// cloud; the account's first use is then done.
        /// </summary>
        [ApiRoute("api/FirstTimeUse")]
        public static Reply FirstTimeUse(Call ByCall)
        {
            var Request = ByCall.DataAs<FirstTimeUseRequestViewModel>();
            var Consents = new Dictionary<AuthorizationItemType, bool>
            {
                [AuthorizationItemType.BP] = Request.BloodPressureAuth,
                [AuthorizationItemType.BG] = Request.BloodGlucoseAuth,
                [AuthorizationItemType.Walk] = Request.WalkAuth,
                [AuthorizationItemType.BMI] = Request.BmiAuth,
                [AuthorizationItemType.Med] = Request.MedicineAuth,
                [AuthorizationItemType.Diet] = Request.DietAuth
            };
            string HeadImageRowId = Request.HeadImage == null ? null : AddHeadImage(ByCall, Request.HeadImage);
            Change(ByCall, x =>
            {
                if (!Request.IgnoreBasicData)
                {
                    x["BirthDate"] = Request.BirthDate;
                    x["Height"] = Request.Height;
                    x["Weight"] = Request.Weight;
                    x["Sex"] = Request.Sex;
                }
                if (HeadImageRowId != null)
                {
                    x["HeadImageRowId"] = HeadImageRowId;
                }
                x["AuthorizationItems"] = JObject.FromObject(Consents.ToDictionary(c => c.Key.ToString(), c => (c.Value ? AuthorizationType.Allow | AuthorizationType.AllowSaveInCloud : AuthorizationType.Allow).ToString()));
                x["PrivacyPolicyRowId"] = Request.PrivacyPolicyRowId;
                x["IsFirstUse"] = false;
            });
            return Reply.Ok();
        }

        /// <summary>
        /// The account's data: the bound sign-ins (an e-mail login when it has a passcode) and its
        /// head image.
        /// </summary>
        [ApiRoute("api/Account/Data")]
        public static Reply Data(Call ByCall)
        {
            var Account = ByCall.Account;
            var Result = Account.ToObject<AccountDataViewModel>();
            Result.HasEmail = !string.IsNullOrEmpty((string)Account["Passcode"]);
            Result.BindingTypes = ByCall.Store.Find("AccountBindings", x => (string)x["AccountRowId"] == Result.AccountRowId).Select(x => (AccountBindingType)(int)x["Type"]).ToList();
            if (Result.HasEmail)
            {
                Result.BindingTypes.Insert(0, AccountBindingType.Email);
            }
            Result.BindingType = Result.BindingTypes.LastOrDefault();
            Result.HeadImage = (byte[])ByCall.Store.Find("HeadImages", x => (string)x["RowId"] == Result.HeadImageRowId).Select(x => x["FileData"]).FirstOrDefault();
            return Reply.Ok(Result);
        }

        /// <summary>
        /// Keeps the account's name and the head image chosen.
        /// </summary>
        [ApiRoute("api/Account/Data/Save")]
        public static Reply SaveData(Call ByCall)
        {
            var Request = ByCall.DataAs<AccountDataViewModel>();
            if (string.IsNullOrEmpty(Request.Name))
            {
                return Reply.Fail(HttpStatusCode.BadRequest, "請輸入暱稱");
            }
            Change(ByCall, x =>
            {
                x["Name"] = Request.Name;
                x["HeadImageRowId"] = Request.HeadImageRowId;
            });
            return Reply.Ok();
        }

        /// <summary>
        /// The basic data and the daily goals (the goals as the walking and diet routes read them).
        /// </summary>
        [ApiRoute("api/Account/BasicData")]
        public static Reply BasicData(Call ByCall)
        {
            var Result = ByCall.Account.ToObject<AccountBasicDataViewModel>();
            string AccountRowId = (string)ByCall.Account["AccountRowId"];
            Result.StepsGoal = MeasureRoutes.GoalOf(ByCall.Store, AccountRowId, "StepsGoal");
            Result.CalorieGoal = MeasureRoutes.GoalOf(ByCall.Store, AccountRowId, "CalorieGoal");
            return Reply.Ok(Result);
        }

        /// <summary>
        /// Keeps the basic data and the daily goals.
        /// </summary>
        [ApiRoute("api/Account/BasicData/Save")]
        public static Reply SaveBasicData(Call ByCall)
        {
            var Request = JObject.FromObject(ByCall.DataAs<AccountBasicDataViewModel>());
            Change(ByCall, x => x.Merge(Request));
            return Reply.Ok();
        }

        /// <summary>
        /// Binds a social or citizen-card sign-in to the account, or (Remove) unbinds it; an id
        /// bound to another account is refused.
        /// </summary>
        [ApiRoute("api/Account/Binding")]
        public static Reply Binding(Call ByCall)
        {
            var Request = ByCall.DataAs<AccountBindingRequestViewModel>();
            string AccountRowId = (string)ByCall.Account["AccountRowId"];
            if (Request.Remove)
            {
                ByCall.Store.Remove("AccountBindings", x => (string)x["AccountRowId"] == AccountRowId && (int)x["Type"] == (int)Request.Type);
                return Reply.Ok(AccountBindingStatus.Success);
            }
            if (string.IsNullOrEmpty(Request.Id))
            {
                return Reply.Ok(AccountBindingStatus.Error);
            }
            string Bound = BoundAccountRowId(ByCall.Store, Request.Type, Request.Id);
            if (Bound != null && Bound != AccountRowId)
            {
                return Reply.Ok(AccountBindingStatus.Exists);
            }
            if (Bound == null)
            {
                ByCall.Store.Add("AccountBindings", new JObject { ["AccountRowId"] = AccountRowId, ["Type"] = (int)Request.Type, ["Id"] = Request.Id });
            }
            return Reply.Ok(AccountBindingStatus.Success);
        }

        [ApiRoute("api/Account/ChangePasscode")]
        public static Reply ChangePasscode(Call ByCall)
        {
            var Request = ByCall.DataAs<ChangePasscodeViewModel>();
            if ((string)ByCall.Account["Passcode"] != Request.OldPasscode)
            {
                return Reply.Fail(HttpStatusCode.BadRequest, "目前密碼錯誤");
            }
            if (string.IsNullOrEmpty(Request.NewPasscode) || Request.NewPasscode != Request.ConfirmPasscode)
            {
                return Reply.Fail(HttpStatusCode.BadRequest, "密碼與確認密碼不符");
            }
            Change(ByCall, x => x["Passcode"] = Request.NewPasscode);
            return Reply.Ok();
        }

        [ApiRoute("api/Account/HeadImageList")]
        public static Reply HeadImageList(Call ByCall)
        {
            string AccountRowId = (string)ByCall.Account["AccountRowId"];
            return Reply.Ok(ByCall.Store.Find("HeadImages", x => (string)x["AccountRowId"] == AccountRowId).Select(x => x.ToObject<FileUploadRecordViewModel>()).ToList());
        }

        /// <summary>
        /// Adds a head image (Data: its FileData); the answer is its record.
        /// </summary>
        [ApiRoute("api/Account/HeadImageData/Save")]
        public static Reply SaveHeadImage(Call ByCall)
        {
            var Request = ByCall.DataAs<FileUploadRecordViewModel>();
            if (Request?.FileData == null || Request.FileData.Length == 0)
            {
                return Reply.Fail(HttpStatusCode.BadRequest, "請選擇圖片");
            }
            string RowId = AddHeadImage(ByCall, Request.FileData);
            return Reply.Ok(ByCall.Store.Find("HeadImages", x => (string)x["RowId"] == RowId).Single().ToObject<FileUploadRecordViewModel>());
        }

        [ApiRoute("api/Account/HeadImageData/Delete")]
        public static Reply DeleteHeadImage(Call ByCall)
        {
            string RowId = ByCall.DataAs<string>();
            string AccountRowId = (string)ByCall.Account["AccountRowId"];
            return ByCall.Store.Remove("HeadImages", x => (string)x["RowId"] == RowId && (string)x["AccountRowId"] == AccountRowId) == 0
                ? Reply.Fail(HttpStatusCode.NotFound, "查無此圖片")
                : Reply.Ok();
        }

        /// <summary>
        /// A new authentication code for the account, held for a few minutes (Item2 is when it
        /// expires), in place of the codes before it; staff check it with api/Account/AuthQRData.
        /// </summary>
        [ApiRoute("api/Account/QRCode")]
        public static Reply QRCode(Call ByCall)
        {
            string AccountRowId = (string)ByCall.Account["AccountRowId"];
            string Code = Guid.NewGuid().ToString("N");
            DateTime Expired = DateTime.Now + QRCodeLifetime;
            ByCall.Store.Remove("AccountQRCodes", x => (string)x["AccountRowId"] == AccountRowId);
            ByCall.Store.Add("AccountQRCodes", new JObject { ["AccountRowId"] = AccountRowId, ["Code"] = Code, ["ExpiredDateTime"] = Expired });
            return Reply.Ok(Tuple.Create(Code, Expired));
        }

        /// <summary>
        /// The versions released for the platform (Paltform), newest first, without their notes.
        /// </summary>
        [ApiRoute("api/VersionInformation/List")]
        public static Reply VersionInformationList(Call ByCall)
        {
            var Request = ByCall.DataAs<VersionInformationRequestViewModel>();
            return Reply.Ok(ByCall.Store.Find("VersionInformations", x => string.Equals((string)x["Paltform"], Request.Paltform, StringComparison.OrdinalIgnoreCase))
                .Select(x => x.ToObject<VersionInformationResponseViewModel>())
                .OrderByDescending(x => x.ReleaseDate)
                .Select(x => { x.Content = null; return x; })
                .ToList());
        }

        /// <summary>
        /// One version (RowId) with its notes.
        /// </summary>
        [ApiRoute("api/VersionInformation")]
        public static Reply VersionInformation(Call ByCall)
        {
            var Request = ByCall.DataAs<VersionInformationRequestViewModel>();
            var Version = ByCall.Store.Find("VersionInformations", x => (string)x["RowId"] == Request.RowId).FirstOrDefault();
            return Version == null ? Reply.Fail(HttpStatusCode.NotFound, "查無此版本") : Reply.Ok(Version.ToObject<VersionInformationResponseViewModel>());
        }

        private static string AddHeadImage(Call ByCall, byte[] ByFileData)
        {
            string RowId = Guid.NewGuid().ToString();
            ByCall.Store.Add("HeadImages", new JObject { ["RowId"] = RowId, ["AccountRowId"] = ByCall.Account["AccountRowId"], ["FileData"] = ByFileData });
            return RowId;
        }
    }
}
