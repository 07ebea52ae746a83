/*
 * End-to-end tests that drive the app through the shared AppCollection.Phone. Each test adds an
 * account JObject of its own to the server's in-memory store, drives the screens with text
 * commands through Do and WaitFor, answers the dialogs PlatformStandIn records, then checks the
 * app's CurrentUser and the store's records. The helpers at the bottom build accounts, look up
 * their records, and repeat the common paths: the privacy page, sign-in, the menu and the citizen
 * card site's return by app link. The last test checks the SQLite connectors directly and does not
 * use the phone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using HealthSteward.Platform;
using Newtonsoft.Json.Linq;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp;
using NorreDor.HealthStewardApp.Sqlite;
using NorreDor.HealthStewardApp.Sqlite.Models;
using Xamarin.Forms;
using Xunit;

using static HealthSteward.Tests.App.AppCollection.Phone;

namespace HealthSteward.Tests.App
{
    /// <summary>
    /// Signing in (account and passcode, social buttons, the citizen card), registering,
    /// the forgotten passcode, the first-time setup, the SMS identity check, the account's data,
    /// bindings, basic data and goals, roles, logout, the authentication QR code and the dashboard.
    /// Each test signs in with an account of its own, added to the server's store.
    /// </summary>
    [Collection(AppCollection.Name)]
    public class AccountTests
    {
        /// <summary>
        /// Every account AddAccount makes gets this passcode, and SignIn and the passcode-change
        /// test type it.
        /// </summary>
        private const string Passcode = "passcode1";

        private readonly AppCollection.Phone _Phone;

        /// <summary>
        /// xUnit builds a new instance of this class for each test, but the phone fixture is shared
        /// by the whole collection, so Reset here clears whatever the previous test left behind.
        /// </summary>
        public AccountTests(AppCollection.Phone ByPhone)
        {
            _Phone = ByPhone;
            _Phone.Reset();
        }

        [Fact]
        public void LoginWithAccountAndPasscodeGoesHomeAfterACancelledSocialSignInAndAWrongPasscode()
        {
            var Account = AddAccount(false, "Personal");
            ShowLoginPage();

            // The social button leaves no dialog behind, and the login form still works for the
            // account typed next.
            _Phone.Do("tap 使用 Facebook 登入");
            Assert.Empty(PlatformStandIn.Dialogs);
            _Phone.Do("type 4 " + Account["Account"]);
            _Phone.Do("type 6 wrong");
            _Phone.Do("tap 登入");
            // Single fails if no dialog or more than one is open; answering it below closes it
            // before the right passcode is typed.
            Assert.Equal("帳號或密碼錯誤", PlatformStandIn.Dialogs.Single().Message);
            _Phone.Do("answer 我知道了");
            _Phone.Do("type 6 " + Passcode);
            _Phone.Do("tap 登入");

            _Phone.WaitFor<HomePage>();
            // Sign-in is checked from three sides: the app's user, its role, and the server
            // session holding this very account record.
            Assert.Equal((string)Account["AccountRowId"], NorreDor.HealthStewardApp.App.CurrentUser.RowId);
            Assert.Equal(Role.Personal, NorreDor.HealthStewardApp.App.CurrentUser.CurrentRole);
            Assert.Same(_Phone.Server.Store.Session(NorreDor.HealthStewardApp.App.CurrentUser.Token).Account, AccountRecord(Account));
        }

        [Fact]
        public void CitizenCardSignInGoesOnWhenTheAppLinkBringsTheAppBack()
        {
            var Account = AddAccount(false, "Personal");
            // The card's IdNo is bound to the account beforehand, so the IdNo the card site
            // returns below finds this account.
            _Phone.Server.Store.Add("AccountBindings", new JObject { ["AccountRowId"] = Account["AccountRowId"], ["Type"] = (int)AccountBindingType.EvrivexCard, ["Id"] = "F223456789" });
            ShowLoginPage();

            _Phone.Do("tap 使用市民卡登入");
            ReturnFromTheCardSite("EvrivexCardbyButtonLogin", LoginPage.EvrivexCardRequestCode, "F223456789");

            _Phone.WaitFor<HomePage>();
            Assert.Equal((string)Account["AccountRowId"], NorreDor.HealthStewardApp.App.CurrentUser.RowId);
        }

        [Fact]
        public async Task RegisterWithEmailValidatesTheMailThenLeadsToTheFirstTimeSetup()
        {
            // A Guid makes the address unique, so no earlier test's registration on the shared
            // store already holds it.
            string Email = "j4." + Guid.NewGuid().ToString("N") + "@example.com";
            ShowLoginPage();
            _Phone.Do("tap 註冊新帳號");
            _Phone.WaitFor<RegisterPage>();
            Assert.Contains("「醫療小管家App」隱私權保護政策", _Phone.Do("tap 隱私權政策"));
            _Phone.Do("tap 使用 LINE 註冊");                    // cancelled: the button works again
            _Phone.Do("tap 使用 LINE 註冊");
            Assert.Empty(PlatformStandIn.Dialogs);
            var Taken = AddAccount(false, "Personal");
            // An existing account is renamed to "taken." plus the address, so the first submit
            // below hits the duplicate-account check.
            _Phone.Server.Store.Update("Accounts", x => (string)x["AccountRowId"] == (string)Taken["AccountRowId"], x => x["Account"] = "taken." + Email);
            _Phone.Do("type 4 taken." + Email);
            _Phone.Do("type 6 " + Passcode);
            _Phone.Do("type 9 " + Passcode);
            _Phone.Do("tap 11");
            Assert.Equal("此帳號已經註冊過了", PlatformStandIn.Dialogs.Single().Message);
            _Phone.Do("answer 我知道了");
            Assert.Empty(PlatformStandIn.Dialogs);
            _Phone.Do("type 4 " + Email);
            // The second submit uses the fresh address and creates the account that is looked up
            // after the first confirm fails.
            _Phone.Do("tap 11");
            _Phone.WaitFor<ValidateEmailPage>();

            _Phone.Do("tap 我已經認證了！");
            // Confirming before the mail is validated must fail; the code is then read from the
            // store's EmailValidations record and posted as the mail's link would.
            Assert.Equal("帳號啟用失敗，請前往您的信箱啟用帳號", PlatformStandIn.Dialogs.Single().Message);
            _Phone.Do("answer 我知道了");
            var Created = _Phone.Server.Store.Find("Accounts", x => (string)x["Account"] == Email).Single();
            string Code = (string)_Phone.Server.Store.Find("EmailValidations", x => (string)x["AccountRowId"] == (string)Created["AccountRowId"]).Single()["Code"];
            await Post("api/Register/ValidateEmail", Code);
            _Phone.Do("tap 我已經認證了！");
            _Phone.WaitFor<ShortMessageConfirmPage>();
            _Phone.Do("tap 略過此步驟");
            _Phone.Do("answer 我知道了");

            _Phone.WaitFor<FirstTimeUsePage>();
            Assert.Equal((string)Created["AccountRowId"], NorreDor.HealthStewardApp.App.CurrentUser.RowId);
            // A newly registered account starts as Favorer, not in the Personal role AddAccount
            // gives.
            Assert.Equal(Role.Favorer, NorreDor.HealthStewardApp.App.CurrentUser.CurrentRole);
            Assert.True((bool)AccountRecord(Created)["EmailValidated"]);
            _Phone.Do("tap 同意");
            _Phone.Do("tap 下一步");
            _Phone.Do("tap 完成");
            _Phone.WaitFor<HomePage>();
            Assert.Contains("行事曆", _Phone.Do("show"));        // the citizen's tabs
        }

        [Fact]
        public void ForgottenPasscodeMailsAResetLinkToAKnownAccountOnly()
        {
            var Account = AddAccount(false, "Personal");
            ShowLoginPage();
            _Phone.Do("tap 忘記密碼");
            _Phone.WaitFor<ForgetPasscodePage>();

            // An address with no account gets the error dialog and no reset record; only the known
            // address gets the one PasscodeResets record checked last.
            _Phone.Do("type 4 nobody@example.com");
            _Phone.Do("tap 重設密碼");
            Assert.Equal("您輸入的電子郵件信箱錯誤", PlatformStandIn.Dialogs.Single().Message);
            _Phone.Do("answer 我知道了");
            _Phone.Do("type 4 " + Account["Account"]);
            _Phone.Do("tap 重設密碼");

            Assert.Equal("已將重設密碼的連結寄到您的電子信箱了!", PlatformStandIn.Dialogs.Single().Message);
            Assert.Single(_Phone.Server.Store.Find("PasscodeResets", x => (string)x["AccountRowId"] == (string)Account["AccountRowId"]));
        }

        [Fact]
        public void FirstTimeSetupKeepsTheBasicDataAndConsentsThenGoesHome()
        {
            // With ByFirstUse the account has IsFirstUse set and a height and weight of 0, and
            // SignIn is told not to wait for the home page because the first-time setup comes
            // first.
            var Account = AddAccount(true, "Personal");
            SignIn(Account, false);
            _Phone.WaitFor<FirstTimeUsePage>();

            _Phone.Do("tap 同意");
            // Height and weight start blank (the account has none): each digit is picked.
            _Phone.Do("pick 10 1");
            _Phone.Do("pick 11 7");
            _Phone.Do("pick 18 6");
            _Phone.Do("tap 下一步");
            _Phone.Do("tap 5");
            _Phone.Do("tap 完成");

            _Phone.WaitFor<HomePage>();
            var Record = AccountRecord(Account);
            Assert.False((bool)Record["IsFirstUse"]);
            // The picks above must come out as 170 and 60 in the stored record.
            Assert.Equal(170d, (double)Record["Height"]);
            Assert.Equal(60d, (double)Record["Weight"]);
            // AuthorizationItems are stored as enum names, hence Enum.Parse: BP holds both flags,
            // BG only Allow.
            Assert.Equal(AuthorizationType.Allow | AuthorizationType.AllowSaveInCloud, Enum.Parse<AuthorizationType>((string)Record["AuthorizationItems"]["BP"]));
            Assert.Equal(AuthorizationType.Allow, Enum.Parse<AuthorizationType>((string)Record["AuthorizationItems"]["BG"]));
        }

        [Fact]
        public void SmsCheckOfTheIdNumberMakesTheMemberALongDistanceMember()
        {
            var Account = AddAccount(false, "Member");
            SignIn(Account);
            OpenAccountDataSettingPage();
            _Phone.Do("tap 會員認證");
            _Phone.Do("tap 我要認證");
            _Phone.WaitFor<ShortMessageConfirmPage>();

            _Phone.Do("type 4 A123456789");
            _Phone.Do("type 6 0912345678");
            _Phone.Do("tap 發送簡訊");
            _Phone.Do("answer 我知道了");
            // The SMS code is read from the one ShortMessages record the send created for this
            // account.
            _Phone.Do("type 9 " + _Phone.Server.Store.Find("ShortMessages", x => (string)x["AccountRowId"] == (string)Account["AccountRowId"]).Single()["Code"]);
            _Phone.Do("tap 認證");

            _Phone.WaitFor<AccountDataSettingPage>();
            Assert.Contains("已認證", _Phone.Do("show"));
            _Phone.Do("back");
            _Phone.WaitFor<HomePage>();
            OpenAccountDataSettingPage();
            // The page's data is allowed to finish loading before the tap, so the status shown
            // comes from the stored record and not a default.
            PlatformStandIn.RunUntilIdle();
            Assert.Contains("已認證", _Phone.Do("tap 會員認證"));
            var Record = AccountRecord(Account);
            Assert.True((bool)Record["LongDistanceMember"]);
            Assert.Equal("A123456789", (string)Record["IdNo"]);
            Assert.Equal("0912345678", (string)Record["Phone"]);
        }

        [Fact]
        public void AccountDataKeepsTheNameHeadImageAndNewPasscode()
        {
            var Account = AddAccount(false, "Personal");
            // The picture must be in place before the gallery is opened below.
            PlacePicture();
            SignIn(Account);
            OpenAccountDataSettingPage();

            _Phone.Do("tap 修改");
            _Phone.WaitFor<ChangePasscodePage>();
            _Phone.Do("type 4 " + Passcode);
            _Phone.Do("type 6 passcode2");
            _Phone.Do("type 9 passcode2");
            _Phone.Do("tap 確定");
            _Phone.Do("answer 我知道了");
            _Phone.WaitFor<AccountDataSettingPage>();
            _Phone.Do("tap 3");
            _Phone.WaitFor<HeadImageSetPage>();
            _Phone.Do("tap 3");
            _Phone.Do("answer 選擇檔案");
            _Phone.Do("tap 5");
            _Phone.Do("answer 設為大頭貼");
            _Phone.WaitFor<AccountDataSettingPage>();
            _Phone.Do("type 4 新名字");
            _Phone.Do("tap 儲存");

            _Phone.WaitFor<HomePage>();
            Assert.Contains("新名字", _Phone.Do("tap 3"));       // the menu's name
            var Record = AccountRecord(Account);
            Assert.Equal("passcode2", (string)Record["Passcode"]);
            Assert.Equal("新名字", (string)Record["Name"]);
            // The account's HeadImageRowId must point at the only HeadImages record of this
            // account.
            Assert.Equal((string)Record["HeadImageRowId"], (string)_Phone.Server.Store.Find("HeadImages", x => (string)x["AccountRowId"] == (string)Account["AccountRowId"]).Single()["RowId"]);
        }

        [Fact]
        public void CitizenCardBindsOnTheAppLinkAndUnbinds()
        {
            var Account = AddAccount(false, "Personal");
            SignIn(Account);
            OpenAccountDataSettingPage();

            _Phone.Do("tap 市民卡");
            // The binding uses AccountDataSettingPage's request code, not LoginPage's, and the
            // link name for binding.
            ReturnFromTheCardSite("EvrivexCardbyBinding", AccountDataSettingPage.EvrivexCardRequestCode, "G123456789");
            Assert.Single(Bindings(Account));
            Assert.Contains("<解除綁定>", _Phone.Do("show"));
            _Phone.Do("tap 解除綁定");                            // on the same page
            _Phone.Do("answer 我確定");

            Assert.Empty(Bindings(Account));
            Assert.Contains("< 市民卡 >", _Phone.Do("show"));
            _Phone.Do("tap 市民卡");
            ReturnFromTheCardSite("EvrivexCardbyBinding", AccountDataSettingPage.EvrivexCardRequestCode, "G123456789");
            // After unbinding and binding again there is exactly one record, so unbinding removed
            // the record rather than leaving a duplicate.
            Assert.Single(Bindings(Account));
        }

        [Fact]
        public void UnbindingTheOnlySignInAsksForAnEmailLoginFirst()
        {
            var Account = AddAccount(false, "Personal");
            // An empty passcode leaves the card and LINE bindings as the only ways in, which is
            // why unbinding leads to SettingRegisterPage.
            _Phone.Server.Store.Update("Accounts", x => (string)x["AccountRowId"] == (string)Account["AccountRowId"], x => x["Passcode"] = "");
            _Phone.Server.Store.Add("AccountBindings", new JObject { ["AccountRowId"] = Account["AccountRowId"], ["Type"] = (int)AccountBindingType.EvrivexCard, ["Id"] = "J123456789" });
            _Phone.Server.Store.Add("AccountBindings", new JObject { ["AccountRowId"] = Account["AccountRowId"], ["Type"] = (int)AccountBindingType.Line, ["Id"] = "line-J123456789" });
            ShowLoginPage();
            _Phone.Do("tap 使用市民卡登入");
            ReturnFromTheCardSite("EvrivexCardbyButtonLogin", LoginPage.EvrivexCardRequestCode, "J123456789");
            _Phone.WaitFor<HomePage>();
            OpenAccountDataSettingPage();

            _Phone.Do("tap 解除綁定");
            _Phone.Do("answer 我知道了");
            _Phone.WaitFor<SettingRegisterPage>();
            _Phone.Do("type 4 " + Account["Account"] + "@example.com");
            _Phone.Do("type 6 " + Passcode);
            _Phone.Do("type 8 " + Passcode);
            _Phone.Do("tap 註冊");
            _Phone.WaitFor<ValidateEmailPage>();
            // Validation is set straight on the stored record instead of posting a code as the
            // registration test does.
            AccountRecord(Account)["EmailValidated"] = true;
            _Phone.Do("tap 我已經認證了！");                      // once
            _Phone.Do("answer 我知道了");

            _Phone.WaitFor<LoginPage>();
            Assert.Equal(Account["Account"] + "@example.com", (string)AccountRecord(Account)["Account"]);
            Assert.Equal((int)AccountBindingType.Line, (int)Bindings(Account).Single()["Type"]);   // the card's binding, not the last one, is removed
        }

        [Fact]
        public void BasicDataAndDailyGoalsAreKept()
        {
            var Account = AddAccount(false, "Personal");
            SignIn(Account);
            OpenMenuItem("設定");
            _Phone.WaitFor<SettingPage>();
            _Phone.Do("tap 個人資料與每日目標");
            _Phone.WaitFor<MemberDataSettingPage>();

            // These picks must come out as 9000 steps and 2000 calories.
            _Phone.Do("pick 29 9");
            _Phone.Do("pick 34 2");
            _Phone.Do("tap 完成");

            _Phone.WaitFor<SettingPage>();
            Assert.Equal(9000d, (double)AccountRecord(Account)["StepsGoal"]);
            Assert.Equal(2000d, (double)AccountRecord(Account)["CalorieGoal"]);
        }

        [Fact]
        public void SwitchingRoleRebuildsTheTabsForTheRoleChosen()
        {
            // The first role, Family, is current at sign-in, which the member tab checked next
            // depends on.
            var Account = AddAccount(false, "Family", "Personal", "Caregiver");
            SignIn(Account);
            Assert.Contains("會員", _Phone.Do("show"));

            OpenMenuItem("切換角色");
            _Phone.Do("answer Personal");

            Assert.Equal(Role.Personal, NorreDor.HealthStewardApp.App.CurrentUser.CurrentRole);
            // The switch must reach both the app's user and the server session.
            Assert.Equal(Role.Personal, _Phone.Server.Store.Session(NorreDor.HealthStewardApp.App.CurrentUser.Token).CurrentRole);
            string Screen = _Phone.Do("show");
            Assert.Contains("親友", Screen);
            Assert.DoesNotContain("會員", Screen);

            // A role that builds no tabs leaves none.
            OpenMenuItem("切換角色");
            // Caregiver is the role that builds no tabs, so the Personal tab must be gone.
            _Phone.Do("answer Caregiver");
            Assert.Equal(Role.Caregiver, NorreDor.HealthStewardApp.App.CurrentUser.CurrentRole);
            Assert.DoesNotContain("親友", _Phone.Do("show"));
        }

        [Fact]
        public void LogoutEndsTheSessionAndShowsTheLoginPage()
        {
            var Account = AddAccount(false, "Personal");
            SignIn(Account);
            // The token is kept now because the user profile is gone after logout.
            string Token = NorreDor.HealthStewardApp.App.CurrentUser.Token;

            OpenMenuItem("登出");
            _Phone.Do("answer 我確定");

            _Phone.WaitFor<LoginPage>();
            Assert.False(NorreDor.HealthStewardApp.App.HasUserProfile);
            // Store.Session gives null for a token whose session has ended.
            Assert.Null(_Phone.Server.Store.Session(Token));
        }

        [Fact]
        public void AuthenticationQRCodeShowsTheAccountsCodeAndARefreshGetsANewOne()
        {
            var Account = AddAccount(false, "Personal");
            var Home = SignIn(Account);

            OpenMenuItem("認證條碼");
            // The alert view the menu item opens is the QR code view.
            var View = (QRCodeView)Home.AlertView;
            Assert.True(Home.ShowAlertView);
            string First = View.Code;
            Assert.Equal(CurrentQRCode(Account), First);
            // The refresh icon is tapped by its x:Name through PlatformStandIn.Tap, not through a
            // Do command.
            PlatformStandIn.Tap(View.FindByName<View>("SvgImage_QRCodeRefreshIcon"));

            // The new code arrives asynchronously; Assert.True fails the test if RunUntil gives up
            // before the code changes.
            Assert.True(PlatformStandIn.RunUntil(() => View.Code != First));
            Assert.Equal(CurrentQRCode(Account), View.Code);
        }

        [Fact]
        public void DraggingADashboardBlockKeepsTheNewOrder()
        {
            var Account = AddAccount(false, "Personal");
            var Home = SignIn(Account);
            // The dashboard's list is the first ListView whose parent is the
            // MainBoardTabContentView.
            var List = Descendants(Home).OfType<ListView>().First(x => x.Parent is MainBoardTabContentView);
            var Blocks = (IList<Tuple<MainBoardResponseViewModel, MainBoardBlockViewModel, HomePage>>)List.ItemsSource;
            // The last block is moved, so a saved order starting with it can only come from the
            // drag.
            var Moved = Blocks.Last().Item2;

            // The list's drag moves the block as its renderer does: out of its place, in at the top.
            PlatformStandIn.Run(() =>
            {
                var Item = Blocks.Last();
                Blocks.Remove(Item);
                Blocks.Insert(0, Item);
            });

            // The dashboard loads again, in the order the server keeps.
            Assert.True(PlatformStandIn.RunUntil(() => List.ItemsSource != null && List.ItemsSource != Blocks));
            var Saved = _Phone.Server.Store.Find("MainBoardSettings", x => (string)x["AccountRowId"] == (string)Account["AccountRowId"]).Single()["Blocks"].ToObject<List<MainBoardBlockViewModel>>();
            // The block with the lowest Sort in the saved setting must be the moved one, and the
            // reloaded list must start with it too.
            Assert.Equal(Moved.RowId, Saved.OrderBy(x => x.Sort).First().RowId);
            Assert.Equal(Moved.RowId, ((IList<Tuple<MainBoardResponseViewModel, MainBoardBlockViewModel, HomePage>>)List.ItemsSource)[0].Item2.RowId);
        }

        [Fact]
        public async Task ClosingOneConnectorLeavesAQueryOfAnotherOnTheSameDatabaseRunning()
        {
            // One connector is initialised and starts a query before a second connector on the
            // same database is closed.
            var Query = new StepSqliteConnector();
            await Query.InitializeAsync();
            var Pending = Query.QueryTable<ComStepCounterMaster>();

            await new StepSqliteConnector().CloseAsync();

            // The pending query must still complete with a list after the other connector's close.
            Assert.NotNull(await Pending.ToListAsync());
        }

        /// <summary>
        /// An account of its own in the server's store, acting in the roles given (the first one
        /// current at sign-in), with the passcode Passcode.
        /// </summary>
        private JObject AddAccount(bool ByFirstUse, params string[] ByRoles)
        {
            // The account name is "t" plus 10 hex digits of a Guid; Roles maps each role name to
            // itself and Identities gives each role a NormalMember array, so AddAccount(false,
            // "Family", "Personal") gives Roles {Family: "Family", Personal: "Personal"}. A
            // first-use account has height and weight 0, others 165 and 60.
            var Account = new JObject
            {
                ["Account"] = "t" + Guid.NewGuid().ToString("N").Substring(0, 10),
                ["Passcode"] = Passcode,
                ["AccountRowId"] = Guid.NewGuid().ToString(),
                ["Name"] = "測試帳號",
                ["IsFirstUse"] = ByFirstUse,
                ["Height"] = ByFirstUse ? 0 : 165,
                ["Weight"] = ByFirstUse ? 0 : 60,
                ["Roles"] = new JObject(ByRoles.Select(x => new JProperty(x, x))),
                ["Identities"] = new JObject(ByRoles.Select(x => new JProperty(x, new JArray("NormalMember"))))
            };
            _Phone.Server.Store.Add("Accounts", Account);
            return Account;
        }

        private JObject AccountRecord(JObject ByAccount)
        {
            JObject Result = null;
            // Update serves as a lookup: its callback captures the matching record, and Result
            // stays null when no record matches. The tests rely on this being the stored object
            // itself, since Assert.Same compares it with the session's account and EmailValidated
            // is set on it directly.
            _Phone.Server.Store.Update("Accounts", x => (string)x["AccountRowId"] == (string)ByAccount["AccountRowId"], x => Result = x);
            return Result;
        }

        private List<JObject> Bindings(JObject ByAccount)
        {
            return _Phone.Server.Store.Find("AccountBindings", x => (string)x["AccountRowId"] == (string)ByAccount["AccountRowId"]);
        }

        private string CurrentQRCode(JObject ByAccount)
        {
            // Single throws unless the account has exactly one QR code record.
            return (string)_Phone.Server.Store.Find("AccountQRCodes", x => (string)x["AccountRowId"] == (string)ByAccount["AccountRowId"]).Single()["Code"];
        }

        private void ShowLoginPage()
        {
            // After Start the privacy policy must be agreed to before the login page appears.
            _Phone.Start();
            _Phone.WaitFor<PrivacyPolicyPage>();
            _Phone.Do("tap 我同意");
            _Phone.WaitFor<LoginPage>();
        }

        /// <summary>
        /// Signs in through the login page; the home page when ByHome.
        /// </summary>
        private HomePage SignIn(JObject ByAccount, bool ByHome = true)
        {
            ShowLoginPage();
            _Phone.Do("type 4 " + ByAccount["Account"]);
            _Phone.Do("type 6 " + Passcode);
            _Phone.Do("tap 登入");
            // Returns null when ByHome is false; the caller then waits for its own page.
            return ByHome ? _Phone.WaitFor<HomePage>() : null;
        }

        private void OpenMenuItem(string ByText)
        {
            _Phone.Do("tap 3");
            _Phone.Do("tap " + ByText);
        }

        private AccountDataSettingPage OpenAccountDataSettingPage()
        {
            // Every AddAccount account is named 測試帳號, and the menu shows that name as the item
            // leading to the account's data.
            OpenMenuItem("測試帳號");
            return _Phone.WaitFor<AccountDataSettingPage>();
        }

        /// <summary>
        /// The user signs in on the card's site in the browser (which leaves the member on the
        /// request code), and its app link brings the app back.
        /// </summary>
        private void ReturnFromTheCardSite(string ByLink, string ByRequestCode, string ByIdNo)
        {
            // The app is sent to the background as when the browser opens, the store's request for
            // that code is given the member the site would record, then the app link with the link
            // name and request code arrives and the app resumes.
            _Phone.Do("sleep");
            _Phone.Server.Store.Update("CitizenCardRequests", x => (string)x["RequestCode"] == ByRequestCode,
                x => x["Member"] = JObject.FromObject(new EvrivexCardMemberData { IdNo = ByIdNo, Name = "市民" }));
            _Phone.Do("link https://steward.example/app/link/card/" + ByLink + "/" + ByRequestCode);
            _Phone.Do("resume");
        }

        /// <summary>
        /// A picture for the gallery (Plugin.Media's stand-in hands back the newest in Pictures).
        /// </summary>
        private static void PlacePicture()
        {
            // A blank 40 by 40 bitmap is enough as the gallery's picture; Picture comes from the
            // static import of AppCollection.Phone.
            using (var Bitmap = new SkiaSharp.SKBitmap(40, 40))
                Picture(Bitmap);
        }

        private async Task Post(string ByRoute, object ByData)
        {
            using (var Client = new HttpClient())
            {
                // The route is posted as JSON wrapped in a Data property, at the server's address
                // without its trailing slash; EnsureSuccessStatusCode throws on a non-success
                // status and fails the test.
                var Body = new StringContent(new JObject { ["Data"] = JToken.FromObject(ByData) }.ToString(), Encoding.UTF8, "application/json");
                (await Client.PostAsync(_Phone.Server.Address.TrimEnd('/') + "/" + ByRoute, Body)).EnsureSuccessStatusCode();
            }
        }
    }
}
