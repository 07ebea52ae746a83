using System;
using System.Collections.Generic;
using System.Linq;
using HealthSteward.Platform;
using Newtonsoft.Json.Linq;
using NorreDor.HealthSteward;
using NorreDor.HealthStewardApp;
using NorreDor.HealthStewardApp.Control;
using Xamarin.Forms;
using Xunit;

namespace HealthSteward.Tests.App
{
    /// <summary>
    /// J34–J44: the care circle (relatives' alerts and readings, its settings, applying to be a
    /// care member) and the staff's jobs (dashboard, members, care groups, per-member settings,
    /// applications, data completion, home visits, the LTC dashboard). Tests that change seeded
    /// records work on copies of their own, so that they don't depend on one another's order.
    /// </summary>
    [Collection(AppCollection.Name)]
    public class CareTests
    {
        private readonly AppCollection.Phone _Phone;

        public CareTests(AppCollection.Phone ByPhone)
        {
            _Phone = ByPhone;
            _Phone.Reset();
        }

        [Fact]
        public void StaffHandlesAYellowAlertAndMatchesAnApplicantFromTheDashboard()
        {
            var Alert = Copy("HealthReminders", "AlarmSeq", 2L, x => { x["AlarmSeq"] = 9002; x["Description"] = "飯前血糖 131 mg/dL"; });
            var Applicant = Copy("CareMemberApplications", "RowId", "12900000-0000-0000-0000-000000000002", x => x["Name"] = "媒合測試者");
            SignedInHome("carer", "carer123");

            _Phone.Do("tap 黃燈");
            _Phone.WaitFor<MemberReminderListPage>();
            _Phone.Do("tap 飯前血糖 131 mg/dL");
            _Phone.WaitFor<MemberReminderDetailPage>();
            _Phone.Do("tap 飯前血糖 131 mg/dL");
            _Phone.Do("answer 已電話關懷");
            Assert.Contains("已電話關懷", _Phone.Do("show"));
            Assert.Equal(1, (int)Record("HealthReminders", "AlarmSeq", 9002L)["Status"]);
            Assert.Single(_Phone.Server.Store.Find("ReminderHandles", x => (long)x["SourceSeq"] == 9002 && (string)x["Notice"] == "已電話關懷"));

            _Phone.Do("back");
            _Phone.Do("back");
            _Phone.WaitFor<HomePage>();
            _Phone.Do("tap 媒合案件");
            _Phone.WaitFor<MatchMemberListPage>();
            _Phone.Do("tap 媒合測試者");
            _Phone.Do("answer 確定");
            Assert.Equal((int)MemberCareApplyStatus.Matched, (int)Record("CareMemberApplications", "RowId", (string)Applicant["RowId"])["Status"]);
        }

        [Fact]
        public void StaffOpensAMembersRecordItsReadingsAndItsLongTermCareServices()
        {
            SignedInHome("carer", "carer123");
            _Phone.Do("tap 會員");
            _Phone.WaitFor<HospitalMemberListPage>();
            _Phone.Do("tap 王小明");
            _Phone.WaitFor<MemberDataDetailPage>();
            Assert.Contains("A12****789", _Phone.Do("show"));

            _Phone.Do("tap 檢驗檢查");
            Assert.Contains("128 | 82 | 70", Screen<MemberExamineListPage>());
            _Phone.Do("back");
            _Phone.Do("tap 長照服務");
            var Services = _Phone.WaitFor<LongCareServiceListPage>();
            PlatformStandIn.RunUntilIdle();
            Assert.Empty(PlatformStandIn.Dialogs);
            var Used = Descendants(Services).OfType<ListView>().Single().ItemsSource.Cast<LongCareServiceViewModel>().Where(x => x.ServiceRemark != null);
            Assert.Equal(new[] { "居家服務", "喘息服務" }, Used.Select(x => x.ServiceName));
        }

        // ---- helpers ----

        private HomePage SignedInHome(string ByAccount, string ByPasscode)
        {
            _Phone.SignIn(ByAccount, ByPasscode);
            _Phone.Start();
            _Phone.WaitFor<PrivacyPolicyPage>();
            _Phone.Do("tap 我同意");
            return _Phone.WaitFor<HomePage>();
        }

        /// <summary>
        /// The screen once a page of that type is in view and its data has come.
        /// </summary>
        private string Screen<T>() where T : Page
        {
            _Phone.WaitFor<T>();
            PlatformStandIn.RunUntilIdle();
            return _Phone.Do("show");
        }

        /// <summary>
        /// Adds to the store a copy of one of its records, changed.
        /// </summary>
        private JObject Copy<TKey>(string ByCollection, string ByKey, TKey ByValue, Action<JObject> ByChange)
        {
            var Result = (JObject)Record(ByCollection, ByKey, ByValue).DeepClone();
            if (Result["RowId"] != null)
                Result["RowId"] = Guid.NewGuid().ToString();
            ByChange(Result);
            _Phone.Server.Store.Add(ByCollection, Result);
            return Result;
        }

        private JObject Record<TKey>(string ByCollection, string ByKey, TKey ByValue)
        {
            return _Phone.Server.Store.Find(ByCollection, x => x[ByKey] != null && x[ByKey].ToObject<TKey>().Equals(ByValue)).Last();
        }

        private static IEnumerable<Element> Descendants(Element ByElement)
        {
            var Children = ((IElementController)ByElement).LogicalChildren.AsEnumerable();
            if (ByElement is ListView List && List.Header is Element Header)
                Children = Children.Append(Header);
            return Children.SelectMany(Descendants).Prepend(ByElement);
        }
    }
}
