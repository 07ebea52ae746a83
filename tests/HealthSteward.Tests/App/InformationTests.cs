/*
 * Drives the signed-in app through its information screens with text commands sent to a phone
 * fixture shared by the whole AppCollection, then checks the screen text, the platform's dialogs
 * and current page, and the rows in the server's Store tables. Tests sign in with SignedInHome,
 * act through Do and wait on page types with WaitFor before reading the next screen. Where an item
 * has no fixed position, a tap is aimed relative to the text that Line finds in the latest screen
 * dump. OpenMenu holds the left-menu steps that several tests share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HealthSteward.Platform;
using NorreDor.HealthStewardApp;
using NorreDor.HealthStewardApp.Control;
using Xamarin.Forms;
using Xunit;

using static HealthSteward.Tests.App.AppCollection.Phone;

namespace HealthSteward.Tests.App
{
    /// <summary>
    /// The calendar, news, notices, weather, health stations, resources, clinic
    /// appointments, consultations, problem reports and the app's versions, through the home page.
    /// </summary>
    [Collection(AppCollection.Name)]
    public class InformationTests
    {
        /// <summary>
        /// There is one phone for the whole collection, so anything it keeps carries over from test
        /// to test unless it is reset.
        /// </summary>
        private readonly AppCollection.Phone _Phone;

        public InformationTests(AppCollection.Phone ByPhone)
        {
            _Phone = ByPhone;
            // xUnit builds a new instance of this class for every test, so this Reset runs before
            // each test and no test depends on what another left behind.
            _Phone.Reset();
        }

        [Fact]
        public void CalendarEventIsAddedMarkedOnTheMonthAndFinished()
        {
            // Home is kept because the month calendar checked below is found among its descendants
            // once the save returns to it.
            var Home = _Phone.SignedInHome("personal", "personal123");
            _Phone.Do("tap 行事曆");
            _Phone.Do("tap 4");                                   // the add button
            _Phone.Do("tap 排程");
            // Typing before the edit page is up would land on the wrong screen, so the test waits
            // for the page first.
            _Phone.WaitFor<CalendarEventContentPage>();
            _Phone.Do("type 4 復健科回診");
            _Phone.Do("tap 儲存");
            _Phone.WaitFor<HomePage>();

            var Calendar = Descendants(Home).OfType<MonthCalendar>().Single();
            // An event saved without changing its date falls on today, so today's date becomes a
            // key of the calendar's Events.
            Assert.True(Calendar.Events.ContainsKey(DateTime.Today));
            // Month is the position of the month title in the dump, and as the next two taps show,
            // the item just after it steps to the next month and the item just before it steps
            // back.
            int Month = Line(_Phone.Do("show"), Calendar.DateNavigationText);
            Assert.DoesNotContain("復健科回診", _Phone.Do("tap " + (Month + 1)));  // the next month
            string Screen = _Phone.Do("tap " + (Month - 1));                        // and back
            // Screen is the dump taken after stepping back to this month, and the event's finished
            // box is the item right after its title.
            _Phone.Do("tap " + (Line(Screen, "復健科回診") + 1));                   // the finished box

            // Single fails if the save wrote the event twice or not at all.
            var Saved = _Phone.Server.Store.Find("CalendarEvents", x => (string)x["Name"] == "復健科回診").Single();
            Assert.Equal("00000000-0000-0000-0000-000000000001", (string)Saved["AccountRowId"]);
            // Status 1 is what ticking the finished box stores for the event.
            Assert.Equal(1, (int)Saved["Status"]);
        }

        [Fact]
        public void NewsAreReadKeptAsFavouriteAndFilteredByTag()
        {
            _Phone.SignedInHome("personal", "personal123");
            _Phone.Do("tap 消息");
            _Phone.Do("tap 量血壓的正確方法");
            Assert.Contains("量測前靜坐五分鐘", _Phone.Do("show"));
            _Phone.Do("tap 最愛");
            // After the news is marked a favourite and the test goes back, the favourites list
            // holds that news and not the other one.
            _Phone.Do("back");

            Assert.DoesNotContain("冬季流感疫苗開打", _Phone.Do("tap 我的最愛"));
            Assert.Contains("量血壓的正確方法", _Phone.Do("show"));
            _Phone.Do("tap 全部主題");
            // On this screen 4 is the filter button too, and after a tag is picked the list shows
            // only the news that carry it.
            _Phone.Do("tap 4");                                   // the filter button
            string Filtered = _Phone.Do("tap 運動");
            Assert.Contains("居家運動影片：椅子操", Filtered);
            Assert.DoesNotContain("量血壓的正確方法", Filtered);
            _Phone.Do("tap 4");
            _Phone.Do("tap 流感");
            // The news is opened from a list filtered down to it alone, so its page offers no 下一則
            // entry.
            Assert.DoesNotContain("下一則", _Phone.Do("tap 冬季流感疫苗開打"));   // no item from before the filter
            _Phone.Do("back");
            // The favourite set earlier is kept as a NewsFavorites row with On true.
            Assert.Contains(_Phone.Server.Store.Find("NewsFavorites"), x => (string)x["RowId"] == "30000000-0000-0000-0000-000000000002" && (bool)x["On"]);

            // This personal account opens a link to members-only news and gets a refusal dialog
            // instead of the news.
            _Phone.Do("link https://steward.example/app/link/news/x/30000000-0000-0000-0000-000000000004");   // members only
            Assert.Equal("您目前的身分無法查看此則消息", PlatformStandIn.Dialogs.Single().Message);
            _Phone.Do("answer 我知道了");
            // Answering the dialog closes it and leaves the home page showing.
            Assert.Empty(PlatformStandIn.Dialogs);
            Assert.IsType<HomePage>(PlatformStandIn.CurrentPage);
        }

        [Fact]
        public void NoticeIsMarkedReadAndOpensItsNews()
        {
            _Phone.SignedInHome("personal", "personal123");
            // The bell's screen lists the notices, and the one about new news is opened through
            // the item right after its text.
            string Screen = _Phone.Do("tap 4");                   // the bell
            Assert.Contains("血壓偏高", Screen);

            _Phone.Do("tap " + (Line(Screen, "新消息上架") + 1));

            _Phone.WaitFor<NewsContentPage>();
            Assert.Contains("冬季流感疫苗開打", _Phone.Do("show"));
            // Opening the notice sets its Status in AppNotices to true.
            Assert.True((bool)_Phone.Server.Store.Find("AppNotices", x => (string)x["RowId"] == "31000000-0000-0000-0000-000000000004").Single()["Status"]);
        }

        [Fact]
        public void WeatherAndAirQualityOfWhereThePhoneIs()
        {
            // The phone's position comes through this environment variable. It is cleared in
            // finally so that later tests in the same process do not inherit it, even when an
            // assertion fails.
            Environment.SetEnvironmentVariable("STEWARD_LOCATION", "25.04,121.53");
            try
            {
                _Phone.SignedInHome("personal", "personal123");
                _Phone.Do("tap " + (Line(_Phone.Do("show"), "空氣品質") + 1));
                string Weather = _Phone.Do("show");
                Assert.Contains("臺北市", Weather);                 // the area of the nearest known place
                Assert.Contains("16℃ ~ 21℃", Weather);
                Assert.Contains("78％", Weather);                     // 相對溼度
                Assert.Contains("東北風", Weather);

                string Air = _Phone.Do("tap 空氣品質");
                Assert.Contains("良好", Air);
                // The two leading spaces and the line end pin 42 as the whole value on its line,
                // so a longer number such as 142 would not match.
                Assert.Contains("  42" + Environment.NewLine, Air);
            }
            finally
            {
                Environment.SetEnvironmentVariable("STEWARD_LOCATION", null);
            }
        }

        [Fact]
        public void HealthStationOfAnAreaShowsItsDetails()
        {
            _Phone.SignedInHome("personal", "personal123");
            OpenMenu("健康量測站");
            // Picking 大安區 in the third item limits the list to that district, so a station from
            // another district drops out.
            string Area = _Phone.Do("pick 3 大安區");
            Assert.DoesNotContain("信義醫院量測站", Area);

            _Phone.Do("tap 大安區健康服務中心");

            _Phone.WaitFor<HealthStationDetailPage>();
            string Detail = _Phone.Do("show");
            Assert.Contains("02-2733-5880", Detail);
            Assert.Contains("週一至週五", Detail);
        }

        [Fact]
        public void ResourceTappedIsCounted()
        {
            _Phone.SignedInHome("personal", "personal123");
            // Counter reads the resource's Counter column afresh on each call, and a null column
            // counts as 0, so a resource that was never tapped is handled the same way.
            Func<int> Counter = () => (int?)_Phone.Server.Store.Find("GovermentResources", x => (string)x["Name"] == "長照專線 1966").Single()["Counter"] ?? 0;
            int Before = Counter();
            OpenMenu("找資源");

            _Phone.Do("tap 長照專線 1966");

            // The count is polled with RunUntil, which reports whether the condition came true,
            // rather than read once right after the tap; the test fails if it never reaches Before
            // + 1.
            Assert.True(PlatformStandIn.RunUntil(() => Counter() == Before + 1));
        }

        [Fact]
        public void ClinicAppointmentIsBookedThroughItsSteps()
        {
            _Phone.SignedInHome("personal", "personal123");
            OpenMenu("線上掛號");
            _Phone.Do("tap 示範市立聯合醫院");
            // The booking goes hospital, then department group and department, then a day and a
            // session, with each stage confirmed by 下一步.
            _Phone.Do("tap 下一步");
            _Phone.Do("tap 內科");
            _Phone.Do("tap 家醫科");
            _Phone.Do("tap 下一步");
            _Phone.Do("tap 5");                                   // the first day's sessions
            _Phone.Do("tap 6");                                   // its first session
            _Phone.Do("tap 下一步");
            // The ID typed into the fourth item is what the booking row is looked up by below,
            // together with the signed-in account.
            _Phone.Do("type 4 A123456789");

            string Finish = _Phone.Do("tap 掛號");

            Assert.Contains("您已掛號成功！", Finish);
            Assert.Contains("[家醫科]", Finish);
            Assert.Contains(_Phone.Server.Store.Find("OnlineRegisters"), x => (string)x["IdNo"] == "A123456789" && (string)x["AccountRowId"] == "00000000-0000-0000-0000-000000000001");
        }

        [Fact]
        public void MemberAsksAQuestionAndRatesIt()
        {
            // A caregiver account asks here, and the staff test below shows that the answering
            // side is not offered a rating.
            _Phone.SignedInHome("caregiver", "caregiver123");
            OpenMenu("線上諮詢");
            _Phone.Do("tap 3");                                   // the add button
            _Phone.Do("pick 4 自我檢測");
            _Phone.Do("type 6 血糖偏高怎麼辦");
            _Phone.Do("type 7 早上空腹血糖130");
            _Phone.Do("tap 發問");
            // Sending returns to the question list, where the new title is then opened.
            _Phone.WaitFor<ConsultListPage>();
            _Phone.Do("tap 血糖偏高怎麼辦");
            _Phone.WaitFor<ConsultConversationPage>();

            // Positions in the conversation shift as messages are added, so each tap is aimed from
            // the first ☆ in a fresh dump: the stars take that position and the four after it, and
            // the editor takes the next one.
            _Phone.Do("type " + (Line(_Phone.Do("show"), "☆") + 5) + " 需要回診嗎");  // the editor below the five stars
            _Phone.Do("tap 發送");
            _Phone.Do("tap " + (Line(_Phone.Do("show"), "☆") + 3));                   // the fourth star
            _Phone.Do("tap 評分完成");

            Assert.Contains("評分 4", _Phone.Do("show"));
            var Head = _Phone.Server.Store.Find("ConsultHeads", x => (string)x["Title"] == "血糖偏高怎麼辦").Single();
            Assert.Equal(4, (int)Head["RateScore"]);
            // There are two bodies, the question's own text and the follow-up sent here.
            Assert.Equal(2, _Phone.Server.Store.Find("ConsultBodies", x => (string)x["HeadRowId"] == (string)Head["RowId"]).Count);
        }

        [Fact]
        public void StaffAnswersAQuestionButMayNotRateIt()
        {
            // On the carer's home page 線上諮詢 is tapped directly rather than through the left menu.
            _Phone.SignedInHome("carer", "carer123");
            _Phone.Do("tap 線上諮詢");
            _Phone.Do("tap 血壓藥要飯前還是飯後吃？");
            _Phone.WaitFor<ConsultConversationPage>();

            _Phone.Do("type " + (Line(_Phone.Do("show"), "☆") + 5) + " 請於飯後服用");
            _Phone.Do("tap 發送");
            // When staff tap the first star, no dialog opens and no 評分完成 button appears, so no
            // rating starts.
            _Phone.Do("tap " + Line(_Phone.Do("show"), "☆"));

            Assert.Empty(PlatformStandIn.Dialogs);
            Assert.DoesNotContain("評分完成", _Phone.Do("show"));
            var Answer = _Phone.Server.Store.Find("ConsultBodies", x => (string)x["Content"] == "請於飯後服用").Single();
            // The answer is stored under the carer's account, not under the asker's.
            Assert.Equal("00000000-0000-0000-0000-000000000003", (string)Answer["AccountRowId"]);
        }

        [Fact]
        public void ProblemReportIsSent()
        {
            _Phone.SignedInHome("personal", "personal123");
            OpenMenu("問題回報");
            // The page holds a single PictureItemView, the upload tile, and its caption's font
            // size is checked.
            var Tile = Descendants(PlatformStandIn.CurrentPage).OfType<PictureItemView>().Single();
            Assert.Equal(14d, Descendants(Tile).OfType<Label>().Single().FontSize);   // the upload tile's caption
            _Phone.Do("pick 4 操作問題");
            _Phone.Do("type 6 找不到設定");
            _Phone.Do("type 7 設定頁在哪裡？");

            _Phone.Do("tap 發送");

            // Sending shows a dialog whose title contains 發送成功, and answering it returns to the
            // home page.
            Assert.Contains("發送成功", PlatformStandIn.Dialogs.Single().Title);
            _Phone.Do("answer 我知道了");
            _Phone.WaitFor<HomePage>();
            // Both typed fields end up in one UserFeedbacks row, as subject and content.
            var Report = _Phone.Server.Store.Find("UserFeedbacks", x => (string)x["Subject"] == "找不到設定").Single();
            Assert.Equal("設定頁在哪裡？", (string)Report["Content"]);
        }

        [Fact]
        public void AboutThisAppListsTheVersionsAndTellsWhatOneBrought()
        {
            _Phone.SignedInHome("personal", "personal123");
            string Screen = OpenMenu("關於此APP");
            Assert.Contains("1.0.0", Screen);

            _Phone.Do("tap 1.1.0");

            // Tapping a version opens a dialog listing what it brought, and the message for 1.1.0
            // mentions 線上諮詢.
            Assert.Contains("線上諮詢", PlatformStandIn.Dialogs.Single().Message);
        }

        /// <summary>
        /// Opens the home page's left menu (the title bar's menu button) and taps its item.
        /// </summary>
        private string OpenMenu(string ByItem)
        {
            // Position 3 is the menu button on the home page, and every call here comes right
            // after sign-in, while home is showing.
            _Phone.Do("tap 3");
            _Phone.Do("tap " + ByItem);
            // The returned dump is of the page just opened, which the about test reads for its
            // version list.
            return _Phone.Do("show");
        }
    }
}
