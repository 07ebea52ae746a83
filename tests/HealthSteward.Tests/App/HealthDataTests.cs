/*
 * Drives the signed-in app through its dashboard blocks and checks two things: what the screen
 * text shows and what the in-process server's store holds afterwards. Each test resets the shared
 * phone in the constructor, reaches the home page, then works the pages by text commands whose
 * line numbers are read off the current screen dump. The fixture and its server are shared by
 * every test in the collection, so tests that change account authorization, the meter device list
 * or environment variables put them back in finally blocks. The private helpers find a block or
 * row by its text and add one or two lines to reach the button beneath it.
 */
using System;
using System.Linq;
using HealthSteward.Platform;
using NorreDor.HealthStewardApp;
using Newtonsoft.Json.Linq;
using Plugin.BLE.Meters;
using SkiaSharp;
using Xunit;

using static HealthSteward.Tests.App.AppCollection.Phone;

namespace HealthSteward.Tests.App
{
    /// <summary>
    /// Blood pressure, blood glucose, BMI, the history, meters, medicines and their
    /// alarms, diet and walking, through the dashboard's blocks.
    /// </summary>
    [Collection(AppCollection.Name)]
    public class HealthDataTests
    {
        /// <summary>
        /// The one phone of the App collection, handed to every test; the server store behind it
        /// keeps whatever earlier tests wrote.
        /// </summary>
        private readonly AppCollection.Phone _Phone;

        public HealthDataTests(AppCollection.Phone ByPhone)
        {
            _Phone = ByPhone;
            // xUnit builds a new instance for each test, so each test starts with a fresh app-data
            // folder and no open dialog. The server store is not reset, so the tests look up their
            // own rows rather than counting every row.
            _Phone.Reset();
        }

        [Fact]
        public void BloodPressureIsAddedAndListed()
        {
            // Signs in, starts the app and accepts the privacy policy, so the test starts on
            // HomePage.
            _Phone.SignedInHome("personal", "personal123");
            // OpenBlock finds the line holding "* 血壓" and taps the line after it.
            OpenBlock("血壓");
            _Phone.Do("tap 3");                                   // the add button
            _Phone.WaitFor<BloodPressureAddPage>();
            _Phone.Do("pick 8 3");                                // systolic 1[3]0
            _Phone.Do("pick 13 9");                               // diastolic 0[9]0

            // A tap can name visible text instead of a line number.
            _Phone.Do("tap 完成");

            _Phone.WaitFor<BloodPressurePage>();
            // The list shows the picked pair as 130/90; the 70 after it was never picked in this
            // test and comes from the add page as it opened.
            Assert.Contains("130/90 | 70", _Phone.Do("show"));
            // Besides the screen, the server row is checked: values are stored as strings, tied to
            // the account's row id and dated today.
            Assert.Contains(_Phone.Server.Store.Find("MeasureBloodPressures"), x => (string)x["SystolicBloodPressure"] == "130" && (string)x["DiastolicBloodPressure"] == "90"
                && (string)x["AccountRowId"] == "00000000-0000-0000-0000-000000000001" && ((DateTime)x["MeasureDatetime"]).Date == DateTime.Today);
        }

        [Fact]
        public void BloodPressureKeptOffTheCloudIsSavedAndListedOnThePhone()
        {
            // Selects the account by name in the server's Accounts; the same predicate restores it
            // in finally.
            Func<JObject, bool> Personal = x => (string)x["Account"] == "personal";
            // With AllowSaveInCloud dropped from the BP item, the app keeps the reading on the
            // phone instead of sending it.
            _Phone.Server.Store.Update("Accounts", Personal, x => x["AuthorizationItems"]["BP"] = "Allow");
            try
            {
                _Phone.SignedInHome("personal", "personal123");
                OpenBlock("血壓");
                _Phone.Do("tap 3");
                _Phone.WaitFor<BloodPressureAddPage>();
                _Phone.Do("pick 8 4");                            // systolic 1[4]0

                _Phone.Do("tap 完成");

                // Single also proves that no other dialog is open alongside the notice.
                Assert.Equal("您未授權資料儲存於雲端，資料將儲存於手機。", PlatformStandIn.Dialogs.Single().Message);
                _Phone.Do("answer 我知道了");
                _Phone.WaitFor<BloodPressurePage>();
                // The reading is still listed, read back from the phone's own storage, while the
                // next line proves the server never got it.
                Assert.Contains("140/80 | 70", _Phone.Do("show"));
                Assert.DoesNotContain(_Phone.Server.Store.Find("MeasureBloodPressures"), x => (string)x["SystolicBloodPressure"] == "140");
            }
            finally
            {
                // Puts back the value that lets the other tests find their readings on the server.
                _Phone.Server.Store.Update("Accounts", Personal, x => x["AuthorizationItems"]["BP"] = "Allow, AllowSaveInCloud");
            }
        }

        [Fact]
        public void BloodGlucoseAfterAMealIsAdded()
        {
            _Phone.SignedInHome("personal", "personal123");
            OpenBlock("血糖");
            _Phone.Do("tap 3");
            _Phone.WaitFor<BloodGlucoseAddPage>();
            _Phone.Do("pick 7 1");                                // [1]80
            // Chooses the time slot by its label before saving.
            _Phone.Do("tap 飯後");

            _Phone.Do("tap 完成");

            _Phone.WaitFor<BloodGlucosePage>();
            Assert.Contains("飯後 | 180", _Phone.Do("show"));
            // The slot chosen by 飯後 is stored as TimeSlot 2.
            Assert.Contains(_Phone.Server.Store.Find("MeasureBloodGlucoses"), x => (string)x["BloodGlucoseValue"] == "180" && (int)x["TimeSlot"] == 2);
        }

        [Fact]
        public void BmiIsWorkedOutFromHeightAndWeight()
        {
            _Phone.SignedInHome("personal", "personal123");
            OpenBlock("BMI");
            // The BMI block opens the add page directly, not a list.
            _Phone.WaitFor<BmiAddPage>();

            _Phone.Do("pick 11 5");                               // 165.[5] cm
            _Phone.Do("pick 18 4");                               // 60.[4] kg
            // The BMI is recomputed as the weight changes: 70.4 / (1.655 × 1.655) = 70.4 /
            // 2.739025 ≈ 25.70, shown in brackets with two decimals.
            Assert.Contains("[25.70]", _Phone.Do("pick 15 7"));   // [7]0.4 kg
            _Phone.Do("tap 完成");

            _Phone.WaitFor<HomePage>();
            // The dashboard block shows the same value with one decimal.
            Assert.Contains("BMI | 25.7", _Phone.Do("show"));
            // Height and weight are stored as strings, just as they were picked.
            Assert.Contains(_Phone.Server.Store.Find("MeasureBmis"), x => (string)x["Weight"] == "70.4" && (string)x["Height"] == "165.5");
            OpenBlock("BMI");                                     // the newest BMI, with its decimals
            _Phone.WaitFor<BmiAddPage>();
            // Reopening shows the newest saved reading, again with two decimals.
            Assert.Contains("[25.70]", _Phone.Do("show"));
        }

        [Fact]
        public void ReadingIsEditedAndDeletedInTheHistory()
        {
            // Random row ids let the test find exactly its own rows among everything the shared
            // store holds.
            string RowId = Guid.NewGuid().ToString("N"), RowId2 = Guid.NewGuid().ToString("N");
            // Readings on 2 and 3 March 2023 at the same time, so only the date tells their lines
            // apart.
            foreach (var (Id, Day) in new[] { (RowId, 2), (RowId2, 3) })
                _Phone.Server.Store.Add("MeasureBloodPressures", new JObject
                {
                    ["AccountRowId"] = "00000000-0000-0000-0000-000000000001", ["RowId"] = Id, ["ExamineRowId"] = Id,
                    ["MeasureDate"] = new DateTime(2023, 3, Day), ["MeasureDatetime"] = new DateTime(2023, 3, Day, 6, 45, 0),
                    ["SystolicBloodPressure"] = "150", ["DiastolicBloodPressure"] = "95", ["Pulse"] = "80", ["SourceType"] = 1
                });
            _Phone.SignedInHome("personal", "personal123");
            OpenBlock("血壓");
            // The default list covers recent readings only, so these old rows are reachable only
            // after tapping 全部.
            Assert.DoesNotContain("2023/03/02", _Phone.Do("show"));   // a week's readings
            string Record = "2023/03/02 06:45";

            // The record's line is read from the screen that 全部 returns; tapping a record offers a
            // choice of actions, answered next.
            _Phone.Do("tap " + Line(_Phone.Do("tap 全部"), Record));
            _Phone.Do("answer 修改");
            _Phone.WaitFor<BloodPressureAddPage>();
            _Phone.Do("pick 9 5");                                // systolic 15[5]
            _Phone.Do("tap 完成");
            _Phone.WaitFor<BloodPressurePage>();
            Assert.Contains(Record + " | 155/95", _Phone.Do("show"));
            // Single proves the edit updated the row in place by RowId instead of adding a second
            // one.
            Assert.Equal("155", (string)_Phone.Server.Store.Find("MeasureBloodPressures", x => (string)x["RowId"] == RowId).Single()["SystolicBloodPressure"]);

            // The record's line is looked up again on the current screen, not reused from before
            // the edit.
            _Phone.Do("tap " + Line(_Phone.Do("show"), Record));
            _Phone.Do("answer 刪除");
            // 好 confirms the delete chosen with 刪除.
            _Phone.Do("answer 好");

            Assert.DoesNotContain(Record, _Phone.Do("show"));
            // The row is gone from the server, not just from the list.
            Assert.Empty(_Phone.Server.Store.Find("MeasureBloodPressures", x => (string)x["RowId"] == RowId));

            Record = "2023/03/03 06:45";                          // the edit page's delete icon
            _Phone.Do("tap " + Line(_Phone.Do("show"), Record));
            _Phone.Do("answer 修改");
            _Phone.WaitFor<BloodPressureAddPage>();
            // The delete icon is taken to be on the line just above the one showing "<完成>".
            _Phone.Do("tap " + (Line(_Phone.Do("show"), "<完成>") - 1));
            _Phone.Do("answer 好");
            _Phone.WaitFor<BloodPressurePage>();
            Assert.DoesNotContain(Record, _Phone.Do("show"));
            // The second row is removed on the server too.
            Assert.Empty(_Phone.Server.Store.Find("MeasureBloodPressures", x => (string)x["RowId"] == RowId2));
        }

        [Fact]
        public void MetersArePairedAndTheirReadingsImported()
        {
            // A FORA meter stub holding one stored reading; only this one gives a Mean.
            var Fora = new ForaDevice
            {
                Name = "FORA P30 PLUS", Address = "C0:26:DA:00:15:30",
                Records = { new MeterRecord { Time = new DateTime(2024, 6, 1, 7, 15, 0), Systolic = 141, Mean = 109, Diastolic = 93, Pulse = 72 } }
            };
            // Its memory only: no reading just taken.
            var Microlife = new MicrolifeDevice
            {
                Name = "A6 BT", Address = "00:1C:A6:00:15:01",
                Records = { new MeterRecord { Time = new DateTime(2024, 6, 2, 21, 5, 0), Systolic = 118, Diastolic = 77, Pulse = 61 } }
            };
            // The shared device list is changed only under its lock, and both stubs are removed in
            // finally so later tests see no paired-able meters.
            lock (MeterDevices.All)
                MeterDevices.All.AddRange(new Plugin.BLE.Device[] { Fora, Microlife });
            try
            {
                _Phone.SignedInHome("personal", "personal123");
                _Phone.Do("tap " + (Line(_Phone.Do("show"), "血壓") + 2));   // its 儀器量測 button
                _Phone.Do("answer 好的");                                    // no meter paired yet: pair one
                _Phone.WaitFor<MeterPairPage>();
                // Pair waits for the address to show up on the pairing page, then taps the 配對
                // button under it.
                Pair(Fora.Address);
                // Switches the pairing page to 百略 before looking for the second meter.
                _Phone.Do("tap 百略");
                Pair(Microlife.Address);
                // Back on the home page, the same 儀器量測 button now opens the download page, since
                // meters are paired.
                _Phone.Do("back");
                _Phone.Do("tap " + (Line(_Phone.Do("show"), "血壓") + 2));
                _Phone.WaitFor<MeterDownloadPage>();

                _Phone.Do("tap 開始下載");

                // Polls until exactly two lines each report one imported reading, one line per
                // meter; RunUntil keeps the phone running between checks.
                Assert.True(PlatformStandIn.RunUntil(() => _Phone.Do("show").Split('\n').Count(x => x.Contains("已匯入 1 筆量測資料")) == 2));
                var Saved = _Phone.Server.Store.Find("MeasureBloodPressures");
                // Compared to the device record's own time, so the import keeps the meter's
                // timestamp rather than the download time.
                Assert.Contains(Saved, x => (string)x["SystolicBloodPressure"] == "141" && (string)x["DiastolicBloodPressure"] == "93" && (DateTime)x["MeasureDatetime"] == Fora.Records[0].Time);
                Assert.Contains(Saved, x => (string)x["SystolicBloodPressure"] == "118" && (string)x["Pulse"] == "61" && (DateTime)x["MeasureDatetime"] == Microlife.Records[0].Time);
            }
            finally
            {
                // Runs even when an assert failed, so the stubs never leak into later tests.
                lock (MeterDevices.All)
                    MeterDevices.All.RemoveAll(x => x == Fora || x == Microlife);
            }
        }

        [Fact]
        public void MedicineIsAddedToTheList()
        {
            _Phone.SignedInHome("personal", "personal123");
            // A blank 200×150 bitmap saved as the picture the camera stub hands over; written
            // after Reset so it lands in this test's app-data folder.
            using (var Bitmap = new SKBitmap(200, 150))
                Picture(Bitmap);
            OpenBlock("用藥");
            _Phone.Do("tap 3");                                   // a new alarm
            _Phone.Do("tap 4");                                   // its medicine
            _Phone.WaitFor<MedicineListPage>();
            _Phone.Do("tap 3");                                   // a new medicine
            _Phone.WaitFor<MedicineAddUpdatePage>();
            _Phone.Do("type 4 維他命D 1000IU");
            _Phone.Do("type 8 飯後服用");
            _Phone.Do("tap 9");                                   // its photo
            // 拍照 takes the picture put there at the start.
            _Phone.Do("answer 拍照");

            _Phone.Do("tap 完成");

            _Phone.WaitFor<MedicineListPage>();
            Assert.Contains("維他命D 1000IU", _Phone.Do("show"));
            // Single proves one medicine of that name; its owner and remarks are checked next.
            var Saved = _Phone.Server.Store.Find("Medicines", x => (string)x["Name"] == "維他命D 1000IU").Single();
            Assert.Equal("00000000-0000-0000-0000-000000000001", (string)Saved["AccountRowId"]);
            Assert.Equal("飯後服用", (string)Saved["Remarks"]);

            _Phone.Do("tap " + (Line(_Phone.Do("show"), "維他命D 1000IU") + 1));   // its 編輯 button, no new photo
            _Phone.WaitFor<MedicineAddUpdatePage>();
            _Phone.Do("type 8 早餐後服用");
            _Phone.Do("tap 完成");
            _Phone.WaitFor<MedicineListPage>();
            var Changed = _Phone.Server.Store.Find("Medicines", x => (string)x["Name"] == "維他命D 1000IU").Single();
            Assert.Equal("早餐後服用", (string)Changed["Remarks"]);
            // The edit, made without a new photo, keeps the photo saved the first time.
            Assert.False(string.IsNullOrEmpty((string)Changed["Photo"]));

            _Phone.Do("tap " + (Line(_Phone.Do("show"), "維他命D 1000IU") + 2));   // its 刪除 button

            // No confirming answer is needed here: the very next screen no longer lists the
            // medicine.
            Assert.DoesNotContain("維他命D 1000IU", _Phone.Do("show"));
            Assert.Empty(_Phone.Server.Store.Find("Medicines", x => (string)x["Name"] == "維他命D 1000IU"));
        }

        [Fact]
        public void MedicineAlarmIsRefusedUntilItsMedicineFrequencyAndTakerAreChosen()
        {
            _Phone.SignedInHome("personal", "personal123");
            OpenBlock("用藥");
            _Phone.Do("tap 3");
            _Phone.WaitFor<MedicineAlarmAddUpdatePage>();
            // 完成 with nothing chosen lists every missing choice in one dialog, each message ending
            // with a newline.
            _Phone.Do("tap 完成");
            Assert.Equal("請選擇藥品\n請選擇用藥頻率\n請選擇服用者\n", PlatformStandIn.Dialogs.Single().Message);
            _Phone.Do("answer 我知道了");

            _Phone.Do("tap 8");                                   // who takes it
            _Phone.Do("tap 7");                                   // 其他
            _Phone.Do("tap 完成");
            // Choosing 其他 also requires the taker's name.
            Assert.Equal("請輸入服用者的姓名", PlatformStandIn.Dialogs.Single().Message);
            _Phone.Do("answer 我知道了");
            _Phone.Do("type 10 王媽媽");
            // 完成 on the taker page returns to the alarm page, whose screen now shows the name.
            Assert.Contains("王媽媽", _Phone.Do("tap 完成"));
            _Phone.Do("tap 完成");

            // Only the taker message is gone; medicine and frequency are still missing.
            Assert.Equal("請選擇藥品\n請選擇用藥頻率\n", PlatformStandIn.Dialogs.Single().Message);
            _Phone.Do("answer 我知道了");
            // A refused alarm is never sent to the server.
            Assert.Empty(_Phone.Server.Store.Find("MedicineAlarms", x => (string)x["TakerName"] == "王媽媽"));
        }

        [Fact]
        public void MedicineAlarmIsSetAndADoseReportedFromItsNotification()
        {
            _Phone.SignedInHome("personal", "personal123");
            OpenBlock("用藥");
            _Phone.Do("tap 3");
            _Phone.Do("tap 4");
            _Phone.WaitFor<MedicineListPage>();
            // The medicine is chosen by its row text.
            _Phone.Do("tap 二甲雙胍 500mg");
            _Phone.Do("tap 7");                                   // its frequency
            _Phone.WaitFor<MedicineFrequencyPage>();
            _Phone.Do("tap 8");                                   // 服用天數 7
            _Phone.Do("pick 17 一天兩次(早晚)");
            _Phone.Do("type 19 08:00");
            _Phone.Do("type 21 20:00");
            _Phone.Do("tap 完成");
            _Phone.Do("tap 10");                                  // who takes it
            _Phone.WaitFor<MedicineTakerPage>();
            _Phone.Do("tap 3");                                   // 我
            // Back on the alarm page, the screen shows the chosen medicine and frequency.
            string Alarm = _Phone.Do("tap 完成");
            Assert.Contains("二甲雙胍 500mg", Alarm);
            Assert.Contains("一天兩次(早晚)", Alarm);

            _Phone.Do("tap 完成");

            _Phone.WaitFor<MedicineAlarmListPage>();
            // Found by the medicine's row id as the server's data holds it; Single proves one
            // alarm for it.
            var Saved = _Phone.Server.Store.Find("MedicineAlarms", x => (string)x["MedicineRowId"] == "med000000000000000000000000002").Single();
            // The evening time is stored with seconds.
            Assert.Equal("20:00:00", (string)Saved["Evening"]);
            Assert.Equal("我", (string)Saved["TakerName"]);
            Assert.Equal(7, (int)Saved["Days"]);
            Assert.Contains("二甲雙胍 500mg", _Phone.Do("show"));

            // Once a day (早), at the minute just past: due tomorrow, the evening time it keeps no longer counts.
            var Next = DateTime.Now.AddMinutes(-1).AddDays(1);
            _Phone.Do("tap " + (Line(_Phone.Do("show"), "二甲雙胍 500mg") + 1));   // its edit button
            _Phone.WaitFor<MedicineAlarmAddUpdatePage>();
            _Phone.Do("tap 7");
            _Phone.WaitFor<MedicineFrequencyPage>();
            _Phone.Do("pick 17 一天一次(早)");
            // Next's time of day, e.g. at 09:30 now this is 09:29: today's 09:29 has just passed,
            // so the next due is tomorrow at 09:29, as the list shows.
            _Phone.Do("type 19 " + Next.ToString("HH:mm"));
            _Phone.Do("tap 完成");
            _Phone.Do("tap 完成");
            _Phone.WaitFor<MedicineAlarmListPage>();
            // Lets the list finish working out the next due time before the screen is read.
            PlatformStandIn.RunUntilIdle();
            Assert.Contains("二甲雙胍 500mg | " + Next.ToString("MM月dd日 HH:mm"), _Phone.Do("show"));

            // Pushes a notification with the action Taked whose data names the alarm's RowId, as
            // tapping it on the phone would.
            _Phone.Do("push Taked {\"DataType\":\"TakeMeds\",\"Data\":\"" + (string)Saved["RowId"] + "\"}");

            // Polls until the server holds a taken record for this alarm.
            Assert.True(PlatformStandIn.RunUntil(() => _Phone.Server.Store.Find("MedicineAteRecords", x => (string)x["AlarmRowId"] == (string)Saved["RowId"]).Any()));
            // The dose reported from the notification is stored with MedicineTakeType 1.
            Assert.Equal(1, (int)_Phone.Server.Store.Find("MedicineAteRecords", x => (string)x["AlarmRowId"] == (string)Saved["RowId"]).First()["MedicineTakeType"]);
            _Phone.Do("tap " + (Line(_Phone.Do("show"), "二甲雙胍 500mg") + 1));   // its edit icon
            _Phone.Do("tap 7");
            // Which option is checked does not show in the screen text, so the control is found by
            // name on the page WaitFor returns.
            Assert.True(((NorreDor.HealthStewardApp.Control.RadioBoxView)_Phone.WaitFor<MedicineFrequencyPage>().FindByName("RadioBoxView_7")).Checked);
        }

        [Fact]
        public void MealIsRecordedByHandAndCountedAgainstTheGoal()
        {
            _Phone.SignedInHome("personal", "personal123");
            OpenBlock("飲食");
            _Phone.WaitFor<DietPage>();
            _Phone.Do("tap 手動記錄");
            _Phone.Do("tap 3");                                   // add a food
            _Phone.WaitFor<FoodSelectorPage>();
            _Phone.Do("tap 全穀雜糧類");
            _Phone.Do("tap 白飯 (1碗)");
            // Leading spaces and the newline make 560 match as a whole value, not as part of a
            // longer number.
            Assert.Contains("  560" + Environment.NewLine, _Phone.Do("pick 12 2"));   // 2 × 280 kcal
            _Phone.Do("tap 確定");
            _Phone.WaitFor<DietManualPage>();

            _Phone.Do("tap 存檔");

            _Phone.WaitFor<DietPage>();
            string Screen = _Phone.Do("show");
            // Expected values come from the server's records of today, since other tests may
            // already have added meals; with only this meal, 560 eaten leaves 1800 − 560 = 1240.
            Assert.Contains("  " + TodaysCalories() + Environment.NewLine, Screen);
            Assert.Contains("  " + (1800 - TodaysCalories()) + Environment.NewLine, Screen);   // what is left of the goal
            _Phone.Do("tap 今日明細");
            _Phone.WaitFor<DietDatePage>();
            Assert.Contains("白飯 (1碗) | 2份 | 560", _Phone.Do("show"));
            // The saved record has its meal time set and is dated today.
            Assert.Contains(_Phone.Server.Store.Find("DietRecords"), x => (string)x["SubCategoryRowId"] == "food0000000000000000000000001" && (int)x["Amount"] == 2
                && ((DateTime)x["CreateDate"]).Date == DateTime.Today && (int)x["MealTime"] != 0);

            // Back from the app's sleep, the record's delete icon sends one delete.
            _Phone.Do("tap 白飯 (1碗) | 2份 | 560");
            _Phone.WaitFor<UpdateManualDietPage>();
            // Sends the app to sleep and back before the delete, so the lifecycle events run
            // first.
            _Phone.Do("sleep");
            _Phone.Do("resume");
            _Phone.Do("tap 11");
            _Phone.WaitFor<DietDatePage>();
            // Lets the delete finish; no error dialog may be left.
            PlatformStandIn.RunUntilIdle();
            Assert.Empty(PlatformStandIn.Dialogs);
            Assert.DoesNotContain(_Phone.Server.Store.Find("DietRecords"), x => (string)x["SubCategoryRowId"] == "food0000000000000000000000001");

            // A food the server no longer has: the save is refused, and the page stays with the reason.
            _Phone.Do("back");
            _Phone.Do("tap 手動記錄");
            _Phone.Do("tap 3");
            _Phone.Do("tap 全穀雜糧類");
            _Phone.Do("tap 白飯 (1碗)");
            _Phone.Do("tap 確定");
            // The food is removed between being chosen and being saved.
            _Phone.Server.Store.Remove("DietFoods", x => (string)x["RowId"] == "food0000000000000000000000001");
            _Phone.Do("tap 存檔");
            Assert.Equal("找不到飲食的資料", PlatformStandIn.Dialogs.Single().Message);
            _Phone.Do("answer 我知道了");
            // After the dialog the manual page is still in view, with its choice kept.
            Assert.IsType<DietManualPage>(PlatformStandIn.CurrentPage);
        }

        [Fact]
        public void MealIsRecordedByPhotoWithItsCalories()
        {
            _Phone.SignedInHome("personal", "personal123");
            using (var Bitmap = new SKBitmap(200, 150))
                Picture(Bitmap);
            OpenBlock("飲食");
            _Phone.Do("tap 拍照記錄");
            _Phone.WaitFor<DietPhotoPage>();
            _Phone.Do("tap 7");                                   // the photo
            _Phone.Do("answer 拍照");
            _Phone.Do("pick 10 5");                               // 0[5]0 Cal
            _Phone.Do("type 14 早餐店三明治");

            _Phone.Do("tap 完成");

            _Phone.WaitFor<DietPage>();
            Assert.Contains("  " + TodaysCalories() + Environment.NewLine, _Phone.Do("show"));
            var Saved = _Phone.Server.Store.Find("DietRecords", x => (string)x["Remarks"] == "早餐店三明治").Single();
            // The picked 0[5]0 is stored as 50.
            Assert.Equal(50, (int)Saved["TotalCalorie"]);
            // The picture is sent along as photo data.
            Assert.False(string.IsNullOrEmpty((string)Saved["PhotoData"]));
        }

        [Fact]
        public void TodaysStepsAreShownAndKeptOnline()
        {
            // The phone's step count for today is taken from this variable; it is cleared in
            // finally.
            Environment.SetEnvironmentVariable("STEWARD_STEPS", "3456");
            try
            {
                _Phone.SignedInHome("personal", "personal123");
                OpenBlock("走路");
                _Phone.WaitFor<WalkPage>();
                string Screen = _Phone.Do("show");
                Assert.Contains("  3456" + Environment.NewLine, Screen);
                Assert.Contains("  2544" + Environment.NewLine, Screen);   // 6000 - 3456 to go

                // The trend row shows steps, goal 6000 and 不足, as 3456 < 6000.
                Assert.Contains("| 3456 | 6000 | 不足", _Phone.Do("tap 趨勢"));
                // The app has also sent today's steps to the server under the account.
                Assert.Contains(_Phone.Server.Store.Find("WalkRecords"), x => (int)x["Step"] == 3456 && ((DateTime)x["WriteDate"]).Date == DateTime.Today
                    && (string)x["AccountRowId"] == "00000000-0000-0000-0000-000000000001");

                var YearAgo = DateTime.Today.AddYears(-1);
                // A year-old record added straight to the server, at 20:00 that day.
                _Phone.Server.Store.Add("WalkRecords", new JObject { ["AccountRowId"] = "00000000-0000-0000-0000-000000000001", ["WriteDate"] = YearAgo, ["WriteDateTime"] = YearAgo.AddHours(20), ["Step"] = 5000 });
                // Moves the trend's start date back a year, then switches it to monthly.
                _Phone.Do("type 10 " + YearAgo.ToString("yyyy-MM-dd"));
                _Phone.Do("pick 9 每月");
                // Descendants takes in list headers too, so a chart held in a header is found; the
                // last PlotView is taken.
                var Trend = Descendants(PlatformStandIn.CurrentPage).OfType<OxyPlot.Xamarin.Forms.PlotView>().Last().Model;
                // Exactly two points, the year-old 5000 then today's 3456, so months without
                // records give no points.
                Assert.Equal(new[] { 5000d, 3456d }, ((OxyPlot.Series.LineSeries)Trend.Series.Single()).Points.Select(x => x.Y));   // the same month a year apart
            }
            finally
            {
                // Cleared so later tests read no fixed step count.
                Environment.SetEnvironmentVariable("STEWARD_STEPS", null);
            }
        }

        /// <summary>
        /// Waits on the pairing page for the meter at that address to be heard, and pairs it.
        /// </summary>
        private void Pair(string ByAddress)
        {
            // RunUntil keeps the phone scanning until the pairing page lists the address.
            Assert.True(PlatformStandIn.RunUntil(() => _Phone.Do("show").Contains(ByAddress)));
            // The pair button sits one line below the address.
            _Phone.Do("tap " + (Line(_Phone.Do("show"), ByAddress) + 1));   // its 配對 button
        }

        /// <summary>
        /// The calories of the personal account's meals of today that the server keeps.
        /// </summary>
        private int TodaysCalories()
        {
            // Sums TotalCalorie over the account's records created today; e.g. one 560 meal today
            // and others on older days gives 560.
            return _Phone.Server.Store.Find("DietRecords", x => (string)x["AccountRowId"] == "00000000-0000-0000-0000-000000000001" && ((DateTime)x["CreateDate"]).Date == DateTime.Today)
                .Sum(x => (int)x["TotalCalorie"]);
        }

        /// <summary>
        /// Taps the dashboard's block of that name.
        /// </summary>
        private void OpenBlock(string ByName)
        {
            // "* " marks a block's title line, and Line skips lines starting with "=="; the
            // block's tappable line is the one after its title.
            _Phone.Do("tap " + (Line(_Phone.Do("show"), "* " + ByName) + 1));
        }
    }
}
