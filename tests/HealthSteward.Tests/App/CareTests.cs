/*
 * Drives the signed-in app through the care circle and staff scenarios end to end, and checks both
 * what the screen shows and what the in-process server's store holds afterwards. Each test seeds
 * its own records through Copy or AddAccount, signs in, then steps through pages with the host's
 * text commands (tap, type, pick, answer, draw, show), waiting for each page type before acting on
 * it. Line turns a text shown on screen into the line number those commands take, so most taps and
 * types are placed by what the screen shows rather than by fixed numbers. Scan and APicture write
 * the picture that the phone's camera and scanner read next.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using HealthSteward.Platform;
using Newtonsoft.Json.Linq;
using SkiaSharp;
using NorreDor.HealthSteward;
using NorreDor.HealthStewardApp;
using Xamarin.Forms;
using Xunit;

using static HealthSteward.Tests.App.AppCollection.Phone;

namespace HealthSteward.Tests.App
{
    /// <summary>
    /// The care circle (relatives' alerts and readings, its settings, applying to be a
    /// care member) and the staff's jobs (dashboard, members, care groups, per-member settings,
    /// applications, data completion, home visits, the LTC dashboard). Tests that change seeded
    /// records work on copies of their own, so that they don't depend on one another's order.
    /// </summary>
    [Collection(AppCollection.Name)]
    public class CareTests
    {
        /// <summary>
        /// Every account made by AddAccount shares this passcode, so a test can sign in or switch
        /// accounts with only the account name.
        /// </summary>
        private const string Passcode = "passcode1";
        /// <summary>
        /// The seeded citizen's AccountRowId; tests make it the traced relative of new accounts,
        /// and its trace code is seeded for the scan test.
        /// </summary>
        private const string Personal = "00000000-0000-0000-0000-000000000001";   // 民眾 王小明

        private readonly AppCollection.Phone _Phone;

        /// <summary>
        /// xUnit builds a new instance of this class for each test, so the constructor is where
        /// each test gets a freshly reset phone that is shared through the collection fixture.
        /// </summary>
        public CareTests(AppCollection.Phone ByPhone)
        {
            _Phone = ByPhone;
            // Reset gives the test a new app-data folder and clears dialogs left by the previous
            // test, so no sign-in or open dialog carries over.
            _Phone.Reset();
        }

        [Fact]
        public void StaffHandlesAYellowAlertAndMatchesAnApplicantFromTheDashboard()
        {
            // The copy gets a new AlarmSeq (9002) and its own description, so the taps and the
            // store checks below find this alert and not the seeded one.
            var Alert = Copy("HealthReminders", "AlarmSeq", 2L, x => { x["AlarmSeq"] = 9002; x["Description"] = "飯前血糖 131 mg/dL"; });
            // A copy under a new RowId, renamed so the match list shows it by a name no other
            // record has.
            var Applicant = Copy("CareMemberApplications", "RowId", "12900000-0000-0000-0000-000000000002", x => x["Name"] = "媒合測試者");
            _Phone.SignedInHome("carer", "carer123");

            _Phone.Do("tap 黃燈");
            _Phone.WaitFor<MemberReminderListPage>();
            // The first tap opens the alert from the list; the second, on the detail page, opens
            // the handling choices answered next.
            _Phone.Do("tap 飯前血糖 131 mg/dL");
            _Phone.WaitFor<MemberReminderDetailPage>();
            _Phone.Do("tap 飯前血糖 131 mg/dL");
            _Phone.Do("answer 已電話關懷");
            Assert.Contains("已電話關懷", _Phone.Do("show"));
            // Status 1 is the value the store holds once the alert has been handled; Record finds
            // the copy by its AlarmSeq.
            Assert.Equal(1, (int)Record("HealthReminders", "AlarmSeq", 9002L)["Status"]);
            // Exactly one handle record must point at the alert and carry the chosen notice, so a
            // second save of the same handling would fail here.
            Assert.Single(_Phone.Server.Store.Find("ReminderHandles", x => (long)x["SourceSeq"] == 9002 && (string)x["Notice"] == "已電話關懷"));

            _Phone.Do("back");
            _Phone.Do("back");
            _Phone.WaitFor<HomePage>();
            _Phone.Do("tap 媒合案件");
            _Phone.WaitFor<MatchMemberListPage>();
            _Phone.Do("tap 媒合測試者");
            _Phone.Do("answer 確定");
            // Matching is checked on the applicant copy's own RowId, so the seeded applicant stays
            // as it was for other tests.
            Assert.Equal((int)MemberCareApplyStatus.Matched, (int)Record("CareMemberApplications", "RowId", (string)Applicant["RowId"])["Status"]);
        }

        [Fact]
        public void StaffOpensAMembersRecordItsReadingsAndItsLongTermCareServices()
        {
            // Dated an hour ahead, this copy is the member's newest blood pressure reading, which
            // the examine list must show first with its changed systolic value.
            var Newest = Copy("MeasureBloodPressures", "RowId", "bp0000000000000000000000000001", x => { x["MeasureDatetime"] = DateTime.Now.AddHours(1); x["SystolicBloodPressure"] = "147"; });
            _Phone.SignedInHome("carer", "carer123");
            // The members who use the app are still the only ones listed after a search.
            _Phone.Do("tap 使用APP");
            _Phone.WaitFor<HospitalMemberListPage>();
            _Phone.Do("tap 3");
            _Phone.Do("tap 搜尋");
            Assert.DoesNotContain("陳阿婆", _Phone.Do("show"));
            _Phone.Do("back");
            _Phone.Do("tap 會員");
            _Phone.WaitFor<HospitalMemberListPage>();
            _Phone.Do("tap 王小明");
            _Phone.WaitFor<MemberDataDetailPage>();
            // The member's ID number is shown masked, with only its first three and last three
            // characters kept.
            Assert.Contains("A12****789", _Phone.Do("show"));

            _Phone.Do("tap 檢驗檢查");
            // Screen waits for the page and for its data before reading, so the newest reading's
            // values are on screen by now.
            Assert.Contains("147 | 82 | 70", Screen<MemberExamineListPage>());
            // The future-dated reading is removed once seen, so it does not stay the newest
            // reading for tests that run later.
            _Phone.Server.Store.Remove("MeasureBloodPressures", x => (string)x["RowId"] == (string)Newest["RowId"]);
            _Phone.Do("back");
            _Phone.Do("tap 長照服務");
            var Services = _Phone.WaitFor<LongCareServiceListPage>();
            // The service list loads after the page appears; running until idle lets that finish
            // and lets any failure dialog show before the empty check.
            PlatformStandIn.RunUntilIdle();
            Assert.Empty(PlatformStandIn.Dialogs);
            // The list's items are read straight from its only ListView; entries with a
            // ServiceRemark are the services this member uses.
            var Used = Descendants(Services).OfType<ListView>().Single().ItemsSource.Cast<LongCareServiceViewModel>().Where(x => x.ServiceRemark != null);
            Assert.Equal(new[] { "居家服務", "喘息服務" }, Used.Select(x => x.ServiceName));
        }

        [Fact]
        public void StaffAddsAMemberToACareGroupAndSendsItsGuardiansAMessage()
        {
            // A renamed copy of a seeded care group, so adding a member to it leaves the seeded
            // group unchanged.
            var Group = Copy("CareGroups", "RowId", "12200000-0000-0000-0000-000000000001", x => x["Name"] = "測試群");
            _Phone.SignedInHome("carer", "carer123");
            _Phone.Do("tap 會員");
            _Phone.WaitFor<HospitalMemberListPage>();
            _Phone.Do("tap 照護圈");
            _Phone.WaitFor<MemberCareGroupListPage>();
            _Phone.Do("tap 測試群");
            _Phone.WaitFor<MemberCareGroupDetailPage>();

            _Phone.Do("tap 加入會員");
            string Screen = this.Screen<AddGroupMemberPage>();
            _Phone.Do("tap " + (Line(Screen, "王小明") + 1));      // its check box
            _Phone.Do("tap 確定");
            Assert.Contains("王小明", this.Screen<MemberCareGroupDetailPage>());
            // Joining shows on screen and in the store: the group copy's MemberRowIds now holds
            // the added member's RowId.
            Assert.Contains("12000000-0000-0000-0000-000000000001", Record("CareGroups", "RowId", (string)Group["RowId"])["MemberRowIds"].Values<string>());

            _Phone.Do("tap 發送衛教訊息");
            Screen = this.Screen<SendGuardianMessagePage>();
            // The message page counts the recipients; the test expects three, and the saved
            // message below must record the same count.
            Assert.Contains("收訊會員：3 人", Screen);
            // The empty message entry is found by its placeholder text, and the typed text is what
            // Record later uses to find the saved message.
            _Phone.Do("type " + Line(Screen, "(請輸入訊息內容)") + " 天冷請注意保暖");
            _Phone.Do("tap 發送");
            Assert.Equal("發送成功", PlatformStandIn.Dialogs.Single().Message);
            Assert.Equal(3, (int)Record("GuardianMessages", "MessageContent", "天冷請注意保暖")["MemberCount"]);
        }

        [Fact]
        public void StaffSendsAMemberANoticeAndSetsItsOwnStandardValue()
        {
            _Phone.SignedInHome("carer", "carer123");
            _Phone.Do("tap 會員");
            _Phone.WaitFor<HospitalMemberListPage>();
            _Phone.Do("tap 鄭麗娟");
            _Phone.WaitFor<MemberDataDetailPage>();
            _Phone.Do("tap 狀態設定");
            _Phone.WaitFor<MemberSetDataPage>();
            _Phone.Do("type 5 0912345003");
            _Phone.Do("tap 存檔");
            Assert.Equal("0912345003", (string)Record("Members", "RowId", "12000000-0000-0000-0000-000000000005")["MemberPhone"]);

            _Phone.Do("tap 發送提醒事項");
            _Phone.WaitFor<MemberNoticeSendPage>();
            _Phone.Do("tap 發送");
            // Sending with no category picked is refused by a dialog and nothing is sent; it is
            // dismissed before the form is filled.
            Assert.Equal("請輸入類別", PlatformStandIn.Dialogs.Single().Message);
            _Phone.Do("answer 我知道了");
            _Phone.Do("pick 4 量測資料");
            _Phone.Do("type 5 量血壓");
            _Phone.Do("type 6 請每天早上量血壓");
            _Phone.Do("tap 發送");
            _Phone.WaitFor<MemberSetDataPage>();
            Assert.Equal("量血壓", (string)Record("MemberNotices", "MemberRowId", "12000000-0000-0000-0000-000000000005")["Subject"]);
            var Notice = Record("AppNotices", "AccountRowId", "00000000-0000-0000-0000-000000000010");     // her account's notice centre
            // The notice reaches the account's notice centre with the category as title and the
            // subject and body joined by a newline as content.
            Assert.Equal(new[] { "量測資料", "量血壓\n請每天早上量血壓", "Inform" }, new[] { (string)Notice["Title"], (string)Notice["Content"], (string)Notice["Category"] });

            _Phone.Do("tap 個人標準值設定");
            _Phone.WaitFor<StandardSettingPage>();
            _Phone.Do("tap 3");                                   // the add button
            _Phone.Do("answer 量測標準值");
            _Phone.WaitFor<StandardSettingAddPage>();
            _Phone.Do("pick 4 收縮壓");
            _Phone.Do("pick 6 大於");
            _Phone.Do("type 7 90");
            _Phone.Do("pick 9 小於等於");
            _Phone.Do("type 10 130");
            _Phone.Do("pick 12 黃燈");
            _Phone.Do("tap 存檔");
            // The list sums up the new standard as field, then the lower and upper bounds with
            // their comparison signs, then the light colour.
            Assert.Contains("收縮壓 | > 90 <= 130  | 黃燈", this.Screen<StandardSettingPage>());
            var Saved = Record("StandardSettings", "MemberRowId", "12000000-0000-0000-0000-000000000005");
            // The bounds are stored as numbers, read back here as decimals: 90 and 130 from the
            // typed text.
            Assert.Equal(new[] { 90m, 130m }, new[] { (decimal)Saved["LowerLimit"], (decimal)Saved["UpperLimit"] });

            // The same add button with the other choice opens a daily reminder form, which needs
            // only the measure and the missed-days rule.
            _Phone.Do("tap 3");
            _Phone.Do("answer 每日提醒");
            _Phone.WaitFor<StandardSettingAddPage>();
            _Phone.Do("pick 4 血糖");
            _Phone.Do("pick 6 連續3天未量測");
            _Phone.Do("tap 存檔");
            Assert.Contains("血糖 | 連續3天未量測", this.Screen<StandardSettingPage>());
        }

        [Fact]
        public void StaffTakesOnAnApplicantAfterTheSignatureFirstEvaluationAndQRCode()
        {
            // A fresh account id ties the applicant copy to its own QR code record, so the scan
            // below can match no other applicant.
            string Account = Guid.NewGuid().ToString();
            var Applicant = Copy("CareMemberApplications", "RowId", "12900000-0000-0000-0000-000000000001", x => { x["Name"] = "收案測試者"; x["AccountRowId"] = Account; });
            // The code is valid for five minutes from now, long enough for the scan later in this
            // test.
            _Phone.Server.Store.Add("AccountQRCodes", new JObject { ["AccountRowId"] = Account, ["Code"] = "Join-" + Account, ["ExpiredDateTime"] = DateTime.Now.AddMinutes(5) });
            _Phone.SignedInHome("carer", "carer123");
            _Phone.Do("tap 新申請");
            _Phone.WaitFor<CareMemberListPage>();
            _Phone.Do("tap 收案測試者");
            _Phone.WaitFor<CareMemberDetailPage>();

            // Completing before the required checks are done is refused with a dialog, and the
            // status stays unchanged.
            _Phone.Do("tap 完成加入");
            Assert.Equal("請先完成必填檢核項目", PlatformStandIn.Dialogs.Single().Message);
            _Phone.Do("answer 我知道了");
            _Phone.Do("tap 首次評估");
            _Phone.WaitFor<EvaluationDetailPage>();
            _Phone.Do("tap 完成評估");
            _Phone.WaitFor<CareMemberDetailPage>();
            _Phone.Do("back");                                    // the review so far is saved, the page opened again
            _Phone.WaitFor<CareMemberListPage>();
            // The review is saved after the page is left, so the test runs the phone until
            // CheckFlag reads 2; the int? cast gives null rather than throwing while the field is
            // missing.
            Assert.True(PlatformStandIn.RunUntil(() => (int?)Record("CareMemberApplications", "RowId", (string)Applicant["RowId"])["CheckFlag"] == 2, TimeSpan.FromSeconds(10)));
            Assert.Empty(PlatformStandIn.Dialogs);
            _Phone.Do("tap 收案測試者");
            _Phone.WaitFor<CareMemberDetailPage>();
            // The detail page reloads its data when opened; running until idle lets that finish
            // before the signature pad is used.
            PlatformStandIn.RunUntilIdle();
            _Phone.Do("tap 手寫簽名");
            Sign();
            _Phone.Do("tap 確定");
            // After the signature is confirmed, the applicant record must hold a Signature value.
            Assert.NotNull(Record("CareMemberApplications", "RowId", (string)Applicant["RowId"])["Signature"]);
            _Phone.Do("tap QR Code 認證");
            _Phone.WaitFor<CareMemberScreenPage>();
            // The scanner in view reads the QR code picture made from the applicant's join code.
            Scan("Join-" + Account);
            _Phone.WaitFor<CareMemberDetailPage>();
            PlatformStandIn.RunUntilIdle();
            _Phone.Do("back");                                    // the three checks alone do not enrol
            _Phone.WaitFor<CareMemberListPage>();
            // After the signature and the QR code the saved CheckFlag reaches 7, while the Status
            // checked next is still Apply.
            Assert.True(PlatformStandIn.RunUntil(() => (int?)Record("CareMemberApplications", "RowId", (string)Applicant["RowId"])["CheckFlag"] == 7, TimeSpan.FromSeconds(10)));
            Assert.Equal((int)MemberCareApplyStatus.Apply, (int)Record("CareMemberApplications", "RowId", (string)Applicant["RowId"])["Status"]);
            _Phone.Do("tap 收案測試者");
            _Phone.WaitFor<CareMemberDetailPage>();
            PlatformStandIn.RunUntilIdle();
            _Phone.Do("tap 完成加入");
            _Phone.Do("answer 確定");

            _Phone.WaitFor<MemberDataDetailPage>();
            var Saved = Record("CareMemberApplications", "RowId", (string)Applicant["RowId"]);
            Assert.Equal((int)MemberCareApplyStatus.Completed, (int)Saved["Status"]);
            // Once enrolled, the CheckFlag is 15 and the Status Completed, and a member record
            // with the applicant's name now carries the applicant's account.
            Assert.Equal(15, (int)Saved["CheckFlag"]);
            Assert.Equal(Account, (string)Record("Members", "MemberName", "收案測試者")["AccountRowId"]);
        }

        [Fact]
        public void StaffUploadsTheConsentOfAMemberWhoseDataNeedsCompleting()
        {
            // A renamed copy of a member whose data needs completing, so the list shows it under a
            // name of its own.
            var Member = Copy("Members", "RowId", "12000000-0000-0000-0000-000000000002", x => x["MemberName"] = "待補測試者");
            _Phone.SignedInHome("carer", "carer123");
            _Phone.Do("tap 待補件");
            _Phone.WaitFor<MemberNeedCompleteListPage>();
            _Phone.Do("tap 待補測試者");
            _Phone.WaitFor<MemberNeedCompleteDetailPage>();

            _Phone.Do("tap 完成");
            // Finishing without a picture is refused with a dialog before any upload takes place.
            Assert.Equal("請先選擇圖片檔案", PlatformStandIn.Dialogs.Single().Message);
            _Phone.Do("answer 我知道了");
            // The picture must be in place before the upload's camera choice, because the camera
            // takes the newest file in Pictures.
            APicture();
            _Phone.Do("tap 上傳");
            _Phone.Do("answer 拍照");
            PlatformStandIn.RunUntilIdle();
            _Phone.Do("tap 完成");

            // Once completed, the member leaves the list of those needing completion.
            Assert.DoesNotContain("待補測試者", Screen<MemberNeedCompleteListPage>());
            var Saved = Record("Members", "RowId", (string)Member["RowId"]);
            Assert.False((bool)Saved["IsNeedComplete"]);
            // The stored file name is 1.png and IsNeedComplete is false, so the upload went
            // through.
            Assert.Equal("1.png", (string)Saved["ConsentDataName"]);
        }

        [Fact]
        public void LongTermCareOfficeApprovesANewMemberAndSeesTheStatistics()
        {
            var Applicant = Copy("CareMemberApplications", "RowId", "12900000-0000-0000-0000-000000000001", x => x["Name"] = "開通測試者");
            // This signs in as the long-term care office's account, which has its own home page
            // and lists.
            _Phone.SignedInHome("evrivex", "evrivex123");
            _Phone.Do("tap 新申請");
            _Phone.WaitFor<EvrivexMemberListPage>();
            _Phone.Do("tap 開通測試者");
            _Phone.Do("answer 開通");
            Assert.Contains("開通測試者 | 開通", Screen<EvrivexMemberListPage>());
            // The office's approval is kept in the application's AdministratorStatus field, not in
            // its Status field.
            Assert.Equal((int)MemberCareValidateResultStatus.SetUp, (int)Record("CareMemberApplications", "RowId", (string)Applicant["RowId"])["AdministratorStatus"]);

            _Phone.Do("back");
            _Phone.WaitFor<HomePage>();
            _Phone.Do("tap 待收案");
            // The approved applicant now appears in the list of applicants waiting to be taken on.
            Assert.Contains("開通測試者", Screen<ApplyingCareMemberListPage>());
            _Phone.Do("back");
            _Phone.WaitFor<HomePage>();
            _Phone.Do("tap 總提問");
            // The statistics page's total must equal the number of consult records in the store at
            // that moment.
            Assert.Contains("諮詢總數：" + _Phone.Server.Store.Find("ConsultHeads").Count, Screen<SatisfactionStatisticsPage>());
        }

        [Fact]
        public void StaffSchedulesAVisitChecksInBySignatureIdCardAndQRCodeAndRecordsIt()
        {
            string Account = Guid.NewGuid().ToString();
            // The member copy gets a made-up address, an ID number for the card check and a fresh
            // account tied to its own visit QR code.
            var Member = Copy("Members", "RowId", "12000000-0000-0000-0000-000000000002", x => { x["MemberName"] = "訪視測試者"; x["IdNo"] = "B223456781"; x["Address"] = "無此路1號"; x["AccountRowId"] = Account; });
            _Phone.Server.Store.Add("AccountQRCodes", new JObject { ["AccountRowId"] = Account, ["Code"] = "Visit-" + Account, ["ExpiredDateTime"] = DateTime.Now.AddMinutes(5) });
            _Phone.SignedInHome("carer", "carer123");
            _Phone.Do("tap 會員");
            _Phone.WaitFor<HospitalMemberListPage>();
            _Phone.Do("tap 訪視測試者");
            _Phone.WaitFor<MemberDataDetailPage>();
            _Phone.Do("tap 訪視服務");
            _Phone.WaitFor<VisitSchedulePage>();
            _Phone.Do("tap 新增預定訪視日期");
            string Screen = _Phone.Do("show");
            // The remark entry is the line showing the empty placeholder [()]; the text is typed
            // into it before the visit is confirmed.
            _Phone.Do("type " + Line(Screen, "[()]") + " 量血壓追蹤");
            _Phone.Do("tap 確定");
            var Schedule = Record("VisitSchedules", "MemberRowId", (string)Member["RowId"]);
            // The schedule is set for today unless a date is picked, and Record finds it by the
            // member copy's RowId.
            Assert.Equal(DateTime.Today, ((DateTime)Schedule["ScheduleDate"]).Date);
            _Phone.Do("tap 路徑規劃");
            // Route planning fails on the made-up address and reports it in a dialog.
            Assert.Equal("找不到這個地址的座標位置", PlatformStandIn.Dialogs.Single().Message);
            _Phone.Do("answer 我知道了");

            _Phone.Do("tap 新增預定訪視日期");
            _Phone.Do("type " + (Line(_Phone.Do("show"), "新增預約訪視資料") + 3) + " 將取消的訪視");   // its remark
            _Phone.Do("tap 確定");
            // Showing waits until the new visit is listed, and the line after its remark holds its
            // cancel button.
            _Phone.Do("tap " + (Line(Showing("將取消的訪視"), "將取消的訪視") + 1));   // its 取消 button
            _Phone.Do("type " + (Line(_Phone.Do("show"), "請輸入取消原因") + 1) + " 會員住院");
            _Phone.Do("tap 確定");
            // Cancelling is saved in the background; the test runs until the schedule's status is
            // Cancel, then until idle so the list refreshes.
            PlatformStandIn.RunUntil(() => (int?)Record("VisitSchedules", "MemberRowId", (string)Member["RowId"])["Status"] == (int)VisitScheduleStatus.Cancel, TimeSpan.FromSeconds(10));
            PlatformStandIn.RunUntilIdle();
            Assert.DoesNotContain("將取消的訪視", _Phone.Do("show"));

            _Phone.Do("tap 訪視備忘錄");
            _Phone.Do("answer 是");
            _Phone.WaitFor<SignScreenPage>();
            // This code matches no seeded QR code record, so the check-in is refused with the
            // expired-or-invalid dialog.
            Scan("Visit-expired");
            var Deadline = DateTime.UtcNow.AddSeconds(10);                       // the camera keeps the phone busy
            PlatformStandIn.RunUntil(() => PlatformStandIn.Dialogs.Count > 0 || DateTime.UtcNow > Deadline);
            Assert.Equal("條碼過期或無效，請重新產生條碼後再試一次。", PlatformStandIn.Dialogs.Single().Message);
            _Phone.Do("answer 我知道了");
            Scan("Visit-" + Account);
            _Phone.WaitFor<VisitDetailPage>();
            // A valid scan starts the visit, and the visit record notes QrCode as the way it
            // checked in.
            Assert.Equal("QrCode", (string)Record("Visits", "ScheduleRowId", (string)Schedule["RowId"])["BeginCheckIn"]);
            APicture();                                           // the code leaves the camera
            _Phone.Do("back");
            _Phone.WaitFor<VisitSchedulePage>();
            _Phone.Do("tap 訪視備忘錄");
            _Phone.Do("answer 是");
            _Phone.WaitFor<SignScreenPage>();
            _Phone.Do("tap 手寫簽名");
            Sign();
            // The signature is a second way to check in; confirming it opens the visit detail page
            // again.
            _Phone.Do("tap 確認");
            _Phone.WaitFor<VisitDetailPage>();
            _Phone.Do("back");
            _Phone.WaitFor<SignScreenPage>();
            _Phone.Do("tap 掃描健保卡");
            _Phone.WaitFor<IdCardScreenPage>();
            // The OCR text stands for the text read off the card; one character differs from the
            // member's ID number, so the match fails.
            Environment.SetEnvironmentVariable("STEWARD_OCR_TEXT", "B223456780");     // another's card
            _Phone.Do("tap 截取");
            _Phone.Do("answer 正確");
            Assert.Equal("該身份證字號與訪視對象不符，請重新掃描。", PlatformStandIn.Dialogs.Single().Message);
            _Phone.Do("answer OK");
            Environment.SetEnvironmentVariable("STEWARD_OCR_TEXT", "B223456781");
            _Phone.Do("tap 截取");
            _Phone.Do("answer 正確");
            // The variable is cleared so the card text cannot leak into later tests sharing this
            // process.
            Environment.SetEnvironmentVariable("STEWARD_OCR_TEXT", null);
            Screen = this.Screen<VisitDetailPage>();
            _Phone.Do("type " + Line(Screen, "[()]") + " 量體重");      // a to-do, ticked, then another
            _Phone.Do("tap 新增");
            // The check box sits on the line just above the to-do text, so this ticks the first
            // to-do as done.
            _Phone.Do("tap " + (Line(_Phone.Do("show"), "量體重") - 1));
            _Phone.Do("type " + Line(Screen, "[()]") + " 回診");
            _Phone.Do("tap 新增");
            Screen = _Phone.Do("show");
            _Phone.Do("type " + Line(Screen, "(訪視備忘錄)") + " 精神良好");
            // The record-finished check box closes the visit, so saving returns to the schedule
            // page.
            _Phone.Do("tap " + (Line(Screen, "記錄已完成") - 1));     // its check box
            _Phone.Do("tap 存檔");

            _Phone.WaitFor<VisitSchedulePage>();                 // the check-in closes with the record
            var Visit = Record("Visits", "ScheduleRowId", (string)Schedule["RowId"]);
            Assert.Equal("精神良好", (string)Visit["Remarks"]);
            Assert.Equal((int)VisitScheduleStatus.Finish, (int)Visit["VisitStatus"]);
            // Each to-do keeps its content and its status; only the ticked one is Finish.
            Assert.Equal(new[] { "量體重 Finish", "回診 NotFinish" }, Visit["ToDos"].Select(x => x["Content"] + " " + (ToDoStatus)(int)x["Status"]));
        }

        [Fact]
        public void RelativesAlertIsOpenedAndAReadingAddedForThemOnTheirDynamics()
        {
            // A new account follows the seeded citizen and may add readings for them, so its care
            // circle shows that citizen's alert and readings.
            var Me = AddAccount("關注者");
            _Phone.Server.Store.Add("CareCircles", new JObject
            {
                ["RowId"] = Guid.NewGuid().ToString(), ["Seq"] = 900, ["AccountMasterRowId"] = Me["AccountRowId"], ["TracedAccountMasterRowId"] = Personal,
                ["Appellation"] = "爸爸", ["AuthFunctoin"] = (int)CareCircleAuthorizationType.AllowAddMeasureData, ["CreateDate"] = DateTime.Now
            });
            // The appellation 爸爸 is what the care circle pages show for the followed citizen.
            _Phone.SignedInHome((string)Me["Account"], Passcode);
            _Phone.Do("tap 親友");
            _Phone.WaitFor<CareCircleContentPage>();
            _Phone.Do("tap 收縮壓 165 mmHg 超過標準值");
            // The alert's detail lists each value of the reading; this row is the diastolic value
            // with its unit.
            Assert.Contains("舒張壓 | 98 | mmHg", Screen<CareCircleReminderDetailView>());
            _Phone.Do("back");

            _Phone.Do("tap 動態");
            _Phone.WaitFor<CareCircleDynamicPage>();
            // The last tappable image on the dynamics page is the details icon, and its line
            // number comes first on that line.
            _Phone.Do("tap " + _Phone.Do("show").Split('\n').Last(x => x.Contains("(SvgCachedImage) (tap)")).Trim().Split(' ')[0]);   // the details icon, last
            _Phone.WaitFor<CareCircleDynamicDetailView>();
            PlatformStandIn.RunUntilIdle();
            _Phone.Do("tap 撥號");
            var Dialed = new StringWriter();
            var Out = Console.Out;
            // Console output is captured so the dialer's log line can be checked, and restored
            // straight after the answer.
            Console.SetOut(Dialed);
            _Phone.Do("answer 本人 \\n王小明 (手機)  0912000001");
            Console.SetOut(Out);
            // The dialled number is taken from the chosen contact entry.
            Assert.Contains("[PhoneDialer] dial   0912000001", Dialed.ToString());
            _Phone.Do("back");
            _Phone.WaitFor<CareCircleDynamicPage>();
            _Phone.Do("tap 3");                                   // the add button
            _Phone.Do("answer 血壓");
            _Phone.WaitFor<BloodPressureAddPage>();
            _Phone.Do("pick 8 3");                                // systolic 130
            _Phone.Do("tap 完成");
            _Phone.WaitFor<CareCircleDynamicPage>();
            Assert.Contains("血壓 | mmHg | 130 | 80 | 70", Showing("130"));
            // Remove returns how many records went, so 1 shows the app added exactly one such
            // reading; removing it keeps the citizen's newest reading unchanged for other tests.
            Assert.Equal(1, _Phone.Server.Store.Remove("MeasureBloodPressures", x => (string)x["AccountRowId"] == Personal && (string)x["SystolicBloodPressure"] == "130" && (string)x["DiastolicBloodPressure"] == "80"));
        }

        [Fact]
        public void CareCircleFollowsByAScannedCodeSetsWhatAFollowerMayDoAndShowsMyCode()
        {
            // Two fresh accounts: Me scans and sets permissions, and Follower already follows Me
            // with view rights only.
            var Me = AddAccount("設定者");
            var Follower = AddAccount("跟隨者");
            _Phone.Server.Store.Add("CareCircles", new JObject
            {
                ["RowId"] = Guid.NewGuid().ToString(), ["Seq"] = 901, ["AccountMasterRowId"] = Follower["AccountRowId"], ["TracedAccountMasterRowId"] = Me["AccountRowId"],
                ["AuthFunctoin"] = (int)CareCircleAuthorizationType.AllowView, ["CreateDate"] = DateTime.Now
            });
            // A random eight-digit code, so this test's trace code differs from any other in the
            // store.
            string Code = new Random().Next(10000000, 99999999).ToString();
            // The trace code names the seeded citizen, so scanning it makes Me follow that
            // citizen.
            _Phone.Server.Store.Add("TraceCodes", new JObject { ["Code"] = Code, ["AccountRowId"] = Personal, ["ExpiredDateTime"] = DateTime.Now.AddMinutes(10) });
            _Phone.SignedInHome((string)Me["Account"], Passcode);
            _Phone.Do("tap 親友");
            _Phone.WaitFor<CareCircleContentPage>();
            _Phone.Do("tap 設定");
            _Phone.WaitFor<CareCircleSettingPage>();

            _Phone.Do("tap 3");                                   // the add button
            _Phone.WaitFor<CareCircleAddPage>();
            _Phone.Do("tap 掃描關注碼");
            _Phone.WaitFor<CareCircleJoinScreenPage>();
            Scan(Code);
            _Phone.WaitFor<CareCircleAddPage>();
            _Phone.Do("type 6 阿公");
            _Phone.Do("tap 加入");
            _Phone.Do("answer 確定");
            Assert.Contains("阿公", Screen<CareCircleSettingPage>());
            // The appellation typed on the add page is saved on the new care circle record.
            Assert.Equal("阿公", (string)Record("CareCircles", "AccountMasterRowId", (string)Me["AccountRowId"])["Appellation"]);
            _Phone.Do("tap 移除");
            _Phone.Do("answer 確定");
            PlatformStandIn.RunUntilIdle();
            // After removal no care circle is left where Me is the follower.
            Assert.Empty(_Phone.Server.Store.Find("CareCircles", x => (string)x["AccountMasterRowId"] == (string)Me["AccountRowId"]));

            _Phone.Do("tap 關注我的人");
            _Phone.Do("tap 授權");
            string Screen = this.Screen<CareCircleAuthorizationPage>();
            _Phone.Do("tap " + (Line(Screen, "幫我新增量測記錄") + 1));      // its switch
            PlatformStandIn.RunUntilIdle();
            // The switch adds AllowAddMeasureData to the view right already held, so the stored
            // AuthFunctoin is both flags combined.
            Assert.Equal((int)(CareCircleAuthorizationType.AllowView | CareCircleAuthorizationType.AllowAddMeasureData),
                (int)Record("CareCircles", "AccountMasterRowId", (string)Follower["AccountRowId"])["AuthFunctoin"]);
            _Phone.Do("back");
            _Phone.Server.Store.Remove("CareCircles", x => (string)x["AccountMasterRowId"] == (string)Follower["AccountRowId"]);   // the follower stops meanwhile
            _Phone.Do("tap 授權");
            // Toggling the switch again, after the follower's record is gone, must still leave no
            // dialog for the code view that follows.
            _Phone.Do("tap " + (Line(this.Screen<CareCircleAuthorizationPage>(), "幫我新增量測記錄") + 1));
            _Phone.Do("back");
            _Phone.Do("tap QR Code");
            PlatformStandIn.RunUntilIdle();
            // The code screen shows Me's own trace code, the one Record finds as newest for Me's
            // account.
            Assert.Contains("關注碼：" + (string)Record("TraceCodes", "AccountRowId", (string)Me["AccountRowId"])["Code"], _Phone.Do("show"));

            _Phone.Do("back");
            _Phone.Server.Store.CloseSession(NorreDor.HealthStewardApp.App.CurrentUser.Token);   // the login times out
            _Phone.Do("tap 追蹤");
            _Phone.Do("answer 我知道了");
            _Phone.WaitFor<LoginPage>();
            // Signing in again from the login page as Follower, the same QR code screen must show
            // Follower's own code.
            _Phone.Do("type 4 " + Follower["Account"]);
            _Phone.Do("type 6 " + Passcode);
            _Phone.Do("tap 登入");
            _Phone.WaitFor<HomePage>();
            _Phone.Do("tap 親友");
            _Phone.Do("tap 設定");
            _Phone.Do("tap 關注我的人");
            _Phone.Do("tap QR Code");
            PlatformStandIn.RunUntilIdle();
            Assert.Contains("關注碼：" + (string)Record("TraceCodes", "AccountRowId", (string)Follower["AccountRowId"])["Code"], _Phone.Do("show"));
        }

        [Fact]
        public void CitizenAppliesToJoinTheCareMembers()
        {
            var Me = AddAccount("申請者");
            _Phone.SignedInHome((string)Me["Account"], Passcode);
            // The line after the join text holds the button that opens the application form.
            _Phone.Do("tap " + (Line(Showing("加入體系照護會員"), "加入體系照護會員") + 1));
            _Phone.WaitFor<ApplyCareMemberPage>();
            // The numbers tapped, typed and picked below are line numbers of the form as the test
            // expects it laid out at each step.
            _Phone.Do("tap 5");                                   // 我已詳細閱讀並同意
            _Phone.Do("tap 下一步");
            _Phone.Do("tap 8");                                   // 女
            _Phone.Do("type 9 A223456781");
            _Phone.Do("type 11 0912345678");
            _Phone.Do("pick 13 臺北市");
            _Phone.Do("pick 14 大安區");
            _Phone.Do("type 15 和平東路1號");
            _Phone.Do("type 17 林小華");
            _Phone.Do("pick 18 子女");
            _Phone.Do("type 19 0933111222");
            _Phone.Do("tap 23");                                  // 醫院
            _Phone.WaitFor<OrganizationSelectorPage>();
            _Phone.Do("pick 4 臺北示範醫院");
            _Phone.Do("tap 大安健康診所");
            _Phone.Do("tap 完成");
            _Phone.WaitFor<ApplyCareMemberPage>();
            _Phone.Do("tap 21");                                  // 我同意資料與機構進行交換
            _Phone.Do("tap 下一步");
            _Phone.Do("tap 13");                                  // 高血壓
            _Phone.Do("tap 下一步");
            Sign();
            _Phone.Do("tap 送出");
            _Phone.Do("answer 我知道了");
            _Phone.WaitFor<HomePage>();
            string Screen = Showing("體系照護會員申請進度");
            // Once sent, the home page shows the application as pending, with the chosen hospital
            // and clinic.
            Assert.Contains("申請中 | 照護醫院 | 臺北示範醫院 | 合約診所 | 大安健康診所", Screen);
            _Phone.Do("tap " + (Line(Screen, "體系照護會員申請進度") + 1));
            _Phone.WaitFor<ApplyCareMemberProgressPage>();
            var Saved = Record("CareMemberApplications", "AccountRowId", (string)Me["AccountRowId"]);
            // The saved application keeps the typed ID number and contact and the chosen
            // organization's code.
            Assert.Equal(new[] { "A223456781", "C001", "林小華", "子女" }, new[] { (string)Saved["IdNo"], (string)Saved["OrganizationCode"], (string)Saved["ContactPersonName"], (string)Saved["ContactPersonRelation"] });
            _Phone.Do("tap 取消本次申請");
            _Phone.Do("tap 是，取消本次申請");
            Assert.Equal("取消成功", PlatformStandIn.Dialogs.Single().Message);
            // After cancelling, no application of Me's account is left with status Apply.
            Assert.Empty(_Phone.Server.Store.Find("CareMemberApplications", x => (string)x["AccountRowId"] == (string)Me["AccountRowId"] && (int)x["Status"] == (int)MemberCareApplyStatus.Apply));
        }

        [Fact]
        public void ReadingForARelativeIsRefusedWithoutTheirCloudStorageOrTheFollowersPermission()
        {
            var Me = AddAccount("關注者");
            var Relative = AddAccount("林阿姨");
            // The relative allows blood pressure data only as Allow, without AllowSaveInCloud,
            // which brings the first refusal.
            _Phone.Server.Store.Update("Accounts", x => (string)x["AccountRowId"] == (string)Relative["AccountRowId"], x => x["AuthorizationItems"]["BP"] = "Allow");
            string Circle = Guid.NewGuid().ToString();
            _Phone.Server.Store.Add("CareCircles", new JObject
            {
                ["RowId"] = Circle, ["Seq"] = 902, ["AccountMasterRowId"] = Me["AccountRowId"], ["TracedAccountMasterRowId"] = Relative["AccountRowId"],
                ["AuthFunctoin"] = (int)CareCircleAuthorizationType.AllowAddMeasureData, ["CreateDate"] = DateTime.Now
            });
            _Phone.SignedInHome((string)Me["Account"], Passcode);
            _Phone.Do("tap 親友");
            _Phone.Do("tap 動態");
            _Phone.WaitFor<CareCircleDynamicPage>();

            _Phone.Do("tap 3");                                   // the add button
            _Phone.Do("answer 血壓");
            Assert.Equal("林阿姨尚未授權資料儲存雲端，故您無法幫他新增血壓", PlatformStandIn.Dialogs.Single().Message);
            _Phone.Do("answer 我知道了");
            // With cloud storage allowed, the follower's right is cut to viewing only, which
            // brings the second, different refusal.
            _Phone.Server.Store.Update("CareCircles", x => (string)x["RowId"] == Circle, x => x["AuthFunctoin"] = (int)CareCircleAuthorizationType.AllowView);
            _Phone.Do("tap 3");
            Assert.Equal("您沒有幫林阿姨新增資料的權限", PlatformStandIn.Dialogs.Single().Message);
        }

        // ---- helpers ----

        /// <summary>
        /// Adds an account of the citizen's role, seen by the name.
        /// </summary>
        private JObject AddAccount(string ByName)
        {
            // The account name is t plus ten random hex digits, so names differ across tests;
            // blood pressure data is allowed in the cloud by default.
            var Result = new JObject
            {
                ["Account"] = "t" + Guid.NewGuid().ToString("N").Substring(0, 10),
                ["Passcode"] = Passcode,
                ["AccountRowId"] = Guid.NewGuid().ToString(),
                ["Name"] = ByName,
                ["IsFirstUse"] = false,
                ["Height"] = 165,
                ["Weight"] = 60,
                ["Roles"] = new JObject { ["Personal"] = "民眾" },
                ["Identities"] = new JObject { ["Personal"] = new JArray("NormalMember") },
                ["AuthorizationItems"] = new JObject { ["BP"] = "Allow, AllowSaveInCloud" }
            };
            _Phone.Server.Store.Add("Accounts", Result);
            return Result;
        }

        /// <summary>
        /// The screen once a page of that type is in view and its data has come.
        /// </summary>
        private string Screen<T>() where T : Page
        {
            // Waiting for the page and then for the phone to be idle lets its data load before the
            // screen is read.
            _Phone.WaitFor<T>();
            PlatformStandIn.RunUntilIdle();
            return _Phone.Do("show");
        }

        /// <summary>
        /// The screen once it shows the text (or the phone has waited long enough).
        /// </summary>
        private static string Showing(string ByText)
        {
            // The result of the wait is not checked, so after ten seconds the screen is returned
            // anyway and the caller's assertion reports the miss.
            PlatformStandIn.RunUntil(() => new Screen().Show().Contains(ByText), TimeSpan.FromSeconds(10));
            return new Screen().Show();
        }

        /// <summary>
        /// Adds to the store a copy of one of its records, changed.
        /// </summary>
        private JObject Copy<TKey>(string ByCollection, string ByKey, TKey ByValue, Action<JObject> ByChange)
        {
            // The record is deep-cloned, so changes never touch the seeded record; a new RowId is
            // given only when the record has one.
            var Result = (JObject)Record(ByCollection, ByKey, ByValue).DeepClone();
            if (Result["RowId"] != null)
                Result["RowId"] = Guid.NewGuid().ToString();
            ByChange(Result);
            _Phone.Server.Store.Add(ByCollection, Result);
            return Result;
        }

        private JObject Record<TKey>(string ByCollection, string ByKey, TKey ByValue)
        {
            // The stored key is converted to the type of ByValue before comparing, which is why
            // tests pass 2L for a numeric key; Last picks the newest match and throws if none.
            return _Phone.Server.Store.Find(ByCollection, x => x[ByKey] != null && Equals(x[ByKey].ToObject<TKey>(), ByValue)).Last();
        }

        /// <summary>
        /// Signs on the signature pad in view with a finger (the host's draw).
        /// </summary>
        private void Sign()
        {
            // The signature pad's line number comes from the screen, and draw signs on it there.
            _Phone.Do("draw " + Line(_Phone.Do("show"), "(signature pad)"));
        }

        /// <summary>
        /// Holds a QR code of the text before the phone's camera: the newest picture of Pictures,
        /// which a scanner in view reads.
        /// </summary>
        private static void Scan(string ByText)
        {
            // The QR matrix is 200 by 200 modules, each written as one black or white pixel.
            var Matrix = new ZXing.QrCode.QRCodeWriter().encode(ByText, ZXing.BarcodeFormat.QR_CODE, 200, 200);
            using (var Bitmap = new SKBitmap(Matrix.Width, Matrix.Height))
            {
                for (int X = 0; X < Matrix.Width; X++)
                    for (int Y = 0; Y < Matrix.Height; Y++)
                        Bitmap.SetPixel(X, Y, Matrix[X, Y] ? SKColors.Black : SKColors.White);
                // Picture always writes to picture.png, so each scan replaces the picture left by
                // the last one.
                Picture(Bitmap);
            }
        }

        /// <summary>
        /// Puts a picture where the phone's camera takes it from (stubs/Plugin.Media).
        /// </summary>
        private static void APicture()
        {
            // A plain 16 by 16 red picture is enough wherever the app only needs some picture to
            // take.
            using (var Bitmap = new SKBitmap(16, 16))
            {
                Bitmap.Erase(SKColors.Red);
                Picture(Bitmap);
            }
        }
    }
}
