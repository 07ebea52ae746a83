/*
 * Connects to each named meter found by a scan, then checks that the factory picks that model's
 * class and that its records decode to the values set up in StandInMeters. ConnectAsync is the
 * shared path: find the meter by name, create it, shorten the reply timeout, then connect. The
 * Bluetooth collection keeps these tests from running alongside the other meter test on the same
 * radio.
 */
using System;
using System.Threading.Tasks;
using DralaTix.Meter;
using DralaTix.Meter.Fora;
using Plugin.BLE.Meters;
using Xunit;

namespace HealthSteward.Tests.Meters
{
    [Collection("Bluetooth")]
    public class ForaMeterTests
    {
        private static async Task<IForaMeter> ConnectAsync(ForaDevice ByDevice)
        {
            // The class returned depends on the peripheral found. The five-second timeout set
            // before connecting makes a missing reply fail the test instead of stalling it.
            var Meter = ForaMeter.CreateMeter(await StandInMeters.FindAsync(ByDevice.Name));
            ((BluetoothLeMeterBase)Meter).Timeout = TimeSpan.FromSeconds(5);
            await Meter.ConnectAsync();
            return Meter;
        }

        [Fact]
        public async Task D40ReadsClockModelSerialAndEachRecordThenClearsAndPowersOff()
        {
            var Meter = await ConnectAsync(StandInMeters.D40);
            Assert.IsType<ForaMeterD40>(Meter);
            Assert.NotNull(Meter.Image);

            var Clock = (await Meter.GetDeviceClockTimeRecordAsync()).DateTime;
            // The clock is only checked to fall within the last two minutes, since connecting and
            // reading take time.
            Assert.InRange(Clock, DateTime.Now.AddMinutes(-2), DateTime.Now);
            Assert.Equal("4255", (await Meter.GetReadDeviceModelRecordAsync()).Model);
            Assert.Equal("0123456789abcdef", (await Meter.GetDeviceSerialNumberRecordAsync()).SerialNumber);
            // The count matches the two records D40 was given.
            Assert.Equal(2, (await Meter.GetStorageDataCountRecordAsync(1)).Count);

            // Record 0 is the pressure reading and record 1 the glucose one, in the order D40
            // holds them.
            var Pressure = (ForaD40StorageDataRecord)await Meter.GetStorageDataRecordAsync(1, 0);
            Assert.True(Pressure.IsBloodPressure);
            Assert.Equal(new DateTime(2024, 5, 1, 8, 30, 0), Pressure.DateTime);
            Assert.Equal((128, 82, 70), (Pressure.Systolic, Pressure.Diastolic, Pressure.Pulse));
            var Glucose = (ForaD40StorageDataRecord)await Meter.GetStorageDataRecordAsync(1, 1);
            Assert.True(Glucose.IsBloodGlucose);
            Assert.Equal(new DateTime(2024, 12, 31, 23, 59, 0), Glucose.DateTime);
            // Meal 1, StripCode 12 and AmbientTemperature 25 come back as GlucoseType, GlucoseCode
            // and GlucoseAmbientTemperature.
            Assert.Equal((312, 1, 12, 25), (Glucose.Glucose, Glucose.GlucoseType, Glucose.GlucoseCode, Glucose.GlucoseAmbientTemperature));

            // Clearing is checked by reading the count again. Then the meter is switched off, and
            // the test waits for the link to drop before disconnecting and disposing.
            Assert.True(await Meter.ClearOrDeleteAllMemoryAsync(1));
            Assert.Equal(0, (await Meter.GetStorageDataCountRecordAsync(1)).Count);
            Assert.True(await Meter.TurnOffDeviceAsync());
            await StandInMeters.WaitUntilAsync(() => !Meter.IsConnected);
            await Meter.DisconnectAsync();
            Meter.Dispose();
        }

        [Fact]
        public async Task GD40P30AndIR40DecodeTheirRecords()
        {
            var GD40 = await ConnectAsync(StandInMeters.GD40);
            var Glucose = (ForaGD40StorageDataRecord)await GD40.GetStorageDataRecordAsync(1, 0);
            Assert.Equal(new DateTime(2023, 8, 9, 12, 5, 0), Glucose.DateTime);
            // Meal 2 and StripCode 700 come back as TypeI and Code, and the record set up with
            // StripType 7 reads as a ketone result.
            Assert.Equal((98, 2, 700), (Glucose.Value, Glucose.TypeI, Glucose.Code));
            Assert.True(Glucose.IsKetone);

            var P30 = await ConnectAsync(StandInMeters.P30);
            var Pressure = (ForaP30StorageDataRecord)await P30.GetStorageDataRecordAsync(1, 0);
            Assert.Equal(new DateTime(2024, 2, 29, 6, 0, 0), Pressure.DateTime);
            // Mean comes back as MeanPressure, placed between systolic and diastolic.
            Assert.Equal((135, 104, 88, 66), (Pressure.Systolic, Pressure.MeanPressure, Pressure.Diastolic, Pressure.Pulse));

            var IR40 = await ConnectAsync(StandInMeters.IR40);
            var Temperature = (ForaIR40StorageDataRecord)await IR40.GetStorageDataRecordAsync(1, 0);
            Assert.Equal(new DateTime(2024, 1, 15, 21, 45, 0), Temperature.DateTime);
            Assert.Equal((36.6, 24.5), (Temperature.ObjectTemperature, Temperature.AmbientTemperature));
        }

        [Fact]
        public async Task W310ReadsEachRecordAssembledFromItsNotifications()
        {
            var Meter = await ConnectAsync(StandInMeters.W310);
            Assert.Equal(MeterType.WeightMeter, Meter.Type);
            Assert.Equal(2, (await Meter.GetStorageDataCountRecordAsync(1)).Count);

            var First = (ForaW310StorageDataRecord)await Meter.GetStorageDataRecordAsync(1, 0);
            Assert.Equal(new DateTime(2024, 3, 10, 7, 20, 0), First.DateTime);
            // The record was set up with metric weight and height only, and the expected pounds
            // and inches follow from them: 68.5 kg × 2.2046 ≈ 151.0 lb, and 170 cm ÷ 2.54 ≈ 66.9
            // in.
            Assert.Equal((68.5, 151.0, 170, 66.9, 40, 1), (First.WeightKg, First.WeightLb, First.HeightCm, First.HeightIn, First.Age, First.Gender));
            // BMI 23.7 agrees with 68.5 ÷ 1.70² ≈ 23.70, and BMR 1649 needs two bytes, the case
            // the note on W310 covers.
            Assert.Equal((23.7, 1649, 22.5, 30.1, 2.9, 55.0), (First.BMI, First.BMR, First.Bf, First.Bm, First.Bn, First.Bw));
            var Second = (ForaW310StorageDataRecord)await Meter.GetStorageDataRecordAsync(1, 1);
            Assert.Equal(new DateTime(2024, 3, 11, 7, 25, 0), Second.DateTime);
            // Height 165 is above 127 in its single byte, the other case that note points at.
            Assert.Equal((68.1, 165), (Second.WeightKg, Second.HeightCm));
        }
    }
}
