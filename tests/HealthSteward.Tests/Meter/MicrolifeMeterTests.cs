/*
 * Takes one A6 blood pressure meter through its commands in order, against the shared A6
 * description, and changes that description between steps. The steps cover a current reading,
 * memory once Current is cleared, user data read and written, a reply that cannot be parsed, then
 * clearing and power off. Each step depends on the ones before, so values changed mid-test are put
 * back before the test goes on.
 */
using System;
using System.Threading.Tasks;
using DralaTix.Meter.Microlife;
using Xunit;

namespace HealthSteward.Tests.Meters
{
    [Collection("Bluetooth")]
    public class MicrolifeMeterTests
    {
        [Fact]
        public async Task A6ReadsCurrentAndHistoryReadsAndSetsUserClearsAndTurnsOff()
        {
            var Meter = (MicrolifeBloodPressureMeter)MicrolifeMeter.CreateMeter(await StandInMeters.FindAsync("A6 BT"));
            Meter.Timeout = TimeSpan.FromSeconds(5);
            await Meter.ConnectAsync();

            var Data = await Meter.ReadHistorysOrCurrDataAndSyncTiming();
            // The read also sets the meter's clock, which afterwards lies within the last minute
            // of UTC.
            Assert.InRange(StandInMeters.A6.Clock, DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow);
            Assert.True(Data.MeasureMode);
            Assert.True(Data.NoOfCurrentMeasurement);
            var Current = Data.GetCurrentData(0);
            Assert.Equal(new DateTime(2024, 6, 3, 7, 45, 0), Current.DateTime);
            Assert.Equal((121, 79, 64), (Current.Systolic, Current.Diastolic, Current.Pulse));
            // When a current reading is sent, no history comes with it.
            Assert.Equal(0, Data.HistoryMeasuremeCount);

            // With no reading just taken, the meter sends its memory.
            StandInMeters.A6.Current.Clear();
            Data = await Meter.ReadHistorysOrCurrDataAndSyncTiming();
            Assert.False(Data.MeasureMode);
            Assert.Equal(2, Data.HistoryMeasuremeCount);
            var History = Data.GetHistoryData(0);
            Assert.Equal(new DateTime(2024, 11, 20, 18, 10, 0), History.DateTime);
            Assert.Equal((142, 91, 77), (History.Systolic, History.Diastolic, History.Pulse));
            Assert.Equal(new DateTime(2025, 1, 2, 9, 5, 0), Data.GetHistoryData(1).DateTime);

            var (User, Version) = await Meter.ReadUserAndVersionDataAsync();
            Assert.Equal((1, "B987", 60), (User.No, User.Id, User.Age));
            Assert.Equal(("1.0", new DateTime(2020, 1, 1), 1, 99), (Version.FWName, Version.Date, Version.MaxUser, Version.MaxMemory));
            Assert.Equal((true, false, true, 3.0), (Version.OptionIHB, Version.OptionAfib, Version.OptionMAM, Version.DeviceBatteryVoltage));

            Assert.True(await Meter.SetUserDataAsync("A123456789", 45));
            User = (await Meter.ReadUserAndVersionDataAsync()).Item1;
            // User data that was written reads back unchanged.
            Assert.Equal(("A123456789", 45), (User.Id, User.Age));

            // A reply that cannot be read (user 100 comes as A0, not two decimal digits) ends the
            // read with no result instead of leaving it waiting.
            StandInMeters.A6.UserNo = 100;
            // With no timeout, only the failed parse can end the read.
            Meter.Timeout = System.Threading.Timeout.InfiniteTimeSpan;
            var Read = Meter.ReadUserAndVersionDataAsync();
            // If Read is not the first of the two tasks to finish, the test fails after ten
            // seconds instead of hanging.
            Assert.Same(Read, await Task.WhenAny(Read, Task.Delay(TimeSpan.FromSeconds(10))));
            Assert.Null(await Read);
            // A6 is static and shared, so the user number and the timeout are restored for the
            // steps below.
            StandInMeters.A6.UserNo = 1;
            Meter.Timeout = TimeSpan.FromSeconds(5);

            Assert.True(await Meter.ClearHistoryAsync());
            Assert.Equal(0, (await Meter.ReadHistorysOrCurrDataAndSyncTiming()).HistoryMeasuremeCount);
            Assert.True(await Meter.TurnOffDeviceAsync());
            await StandInMeters.WaitUntilAsync(() => !Meter.IsConnected);
        }
    }
}
