/*
 * Describes the meters these tests find by name, and its static constructor readies the Android
 * Bluetooth connector once, before any of them is used. All six devices are added to
 * MeterDevices.All before FindAsync scans for one, and the records set here are what
 * ForaMeterTests and MicrolifeMeterTests expect to decode. WaitUntilAsync polls for after-effects
 * that bring no reply of their own, such as a meter dropping its link on power off. The Bluetooth
 * collection makes xUnit run its tests one after another.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using DralaTix;
using DralaTix.Bluetooth.Le;
using Plugin.BLE.Meters;
using Xunit;

// As the app's start would: ImplementorHelper also looks in the Android connector's and barcode
// factory's assemblies.
[assembly: ReferAssemblyName("Com.DralaTix.Bluetooth.Droid")]
[assembly: ReferAssemblyName("Com.DralaTix.Barcode.Droid")]

namespace HealthSteward.Tests.Meters
{
    /// <summary>
    /// Tests that use the phone's Bluetooth radio run one at a time.
    /// </summary>
    [CollectionDefinition("Bluetooth")]
    public class BluetoothCollection
    {
    }

    /// <summary>
    /// The meters in range in these tests, and the app's start steps that Bluetooth needs.
    /// </summary>
    public static class StandInMeters
    {
        /// <summary>
        /// D40 holds one blood pressure record and one glucose record, and ForaMeterTests reads
        /// them back in this order.
        /// </summary>
        public static readonly ForaDevice D40 = new ForaDevice
        {
            Name = "FORA D40", Address = "C0:26:DA:00:00:40", Model = "4255", Serial = "0123456789abcdef",
            Records =
            {
                new MeterRecord { Time = new DateTime(2024, 5, 1, 8, 30, 0), Systolic = 128, Diastolic = 82, Pulse = 70 },
                new MeterRecord { Time = new DateTime(2024, 12, 31, 23, 59, 0), Glucose = 312, Meal = 1, AmbientTemperature = 25, StripCode = 12 }
            }
        };

        public static readonly ForaDevice GD40 = new ForaDevice
        {
            Name = "FORA GD40", Address = "C0:26:DA:00:01:40",
            Records = { new MeterRecord { Time = new DateTime(2023, 8, 9, 12, 5, 0), Glucose = 98, Meal = 2, StripCode = 700, StripType = 7 } }
        };

        public static readonly ForaDevice P30 = new ForaDevice
        {
            Name = "FORA P30 PLUS", Address = "C0:26:DA:00:00:30",
            Records = { new MeterRecord { Time = new DateTime(2024, 2, 29, 6, 0, 0), Systolic = 135, Mean = 104, Diastolic = 88, Pulse = 66 } }
        };

        public static readonly ForaDevice IR40 = new ForaDevice
        {
            Name = "FORA IR40", Address = "C0:26:DA:00:04:40",
            Records = { new MeterRecord { Time = new DateTime(2024, 1, 15, 21, 45, 0), Temperature = 36.6, AmbientTemperature = 24.5 } }
        };

        // BMR 1649 is 0x0671: a payload byte of 0x71. Height 165 is a payload byte of 0xA5.
        public static readonly ForaDevice W310 = new ForaDevice
        {
            Name = "FORA W310", Address = "C0:26:DA:00:03:10", Model = "1310", Serial = "00000000000a0b0c",
            Records =
            {
                new MeterRecord { Time = new DateTime(2024, 3, 10, 7, 20, 0), Weight = 68.5, Height = 170, Age = 40, Gender = 1, Bmr = 1649, BodyFat = 22.5, Muscle = 30.1, Bone = 2.9, Water = 55.0 },
                new MeterRecord { Time = new DateTime(2024, 3, 11, 7, 25, 0), Weight = 68.1, Height = 165, Age = 40, Gender = 1, Bmr = 1640, BodyFat = 22.3, Muscle = 30.2, Bone = 2.9, Water = 55.1 }
            }
        };

        /// <summary>
        /// Current holds the reading just taken and Records holds the memory. The Microlife test
        /// clears Current and changes UserNo, so this shared object changes during that test.
        /// </summary>
        public static readonly MicrolifeDevice A6 = new MicrolifeDevice
        {
            Name = "A6 BT", Address = "00:1C:A6:00:00:01", UserNo = 1, UserId = "B987", UserAge = 60,
            Current = { new MeterRecord { Time = new DateTime(2024, 6, 3, 7, 45, 0), Systolic = 121, Diastolic = 79, Pulse = 64, Mam = true } },
            Records =
            {
                new MeterRecord { Time = new DateTime(2024, 11, 20, 18, 10, 0), Systolic = 142, Diastolic = 91, Pulse = 77, Arrhythmia = true },
                new MeterRecord { Time = new DateTime(2025, 1, 2, 9, 5, 0), Systolic = 118, Diastolic = 76, Pulse = 60 }
            }
        };

        /// <summary>
        /// These are the six devices that the static constructor registers together.
        /// </summary>
        public static readonly Plugin.BLE.Device[] All = { D40, GD40, P30, IR40, W310, A6 };

        /// <summary>
        /// This runs once, on the class's first use, and the activity is set as current before the
        /// connector is initialised with it.
        /// </summary>
        static StandInMeters()
        {
            var Activity = new Activity();
            DralaTix.Droid.Environments.CurrentActivity = Activity;
            DralaTix.Bluetooth.Le.Droid.BluetoothLeConnector.Initailize(Activity);
            // Locking on the shared list keeps this AddRange from interleaving with other code
            // that locks on the same list.
            lock (MeterDevices.All)
            {
                MeterDevices.All.AddRange(All);
            }
        }

        /// <summary>
        /// Waits up to five seconds for what a device does after its last notification.
        /// </summary>
        public static async Task WaitUntilAsync(Func<bool> ByCondition)
        {
            // 500 rounds of 10 ms make about five seconds. The loop ends early once the condition
            // holds, and the final check fails the test if it never did.
            for (int i = 0; i < 500 && !ByCondition(); i++)
            {
                await Task.Delay(10);
            }
            Assert.True(ByCondition());
        }

        /// <summary>
        /// Scans as the pairing page does, until the named peripheral is heard.
        /// </summary>
        public static async Task<BluetoothLePeripheral> FindAsync(string ByName)
        {
            // The result is set from the discovery handler, which may fire for many peripherals.
            var Found = new TaskCompletionSource<BluetoothLePeripheral>();
            using (var Connector = ImplementorHelper.Get<IBluetoothLeConnector>(true))
            {
                Connector.PeripheralDiscovered += (sender, e) =>
                {
                    if (e.Peripheral.Name == ByName)
                    {
                        // TrySetResult lets a peripheral heard twice under the same name leave the
                        // first result in place without throwing.
                        Found.TrySetResult(e.Peripheral);
                    }
                };
                // Only peripherals heard before the scan is stopped count.
                await Connector.BeginScanDevicesAsync();
                await Connector.StopScanDevicesAsync();
            }
            // After the scan the task is either complete or the test fails naming the device, so
            // Result below does not block.
            Assert.True(Found.Task.IsCompleted, ByName + " not found");
            return Found.Task.Result;
        }
    }
}
