using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DralaTix.Bluetooth.Le;
using DralaTix.Meter.Fora;
using DralaTix.Meter.Microlife;

namespace DralaTix.Meter.DataProvider
{
    /// <summary>
    /// Reads the readings kept in a meter: connects to the peripheral through the meter that 007
    /// makes for it (ForaMeter.CreateMeter, MicrolifeMeter.CreateMeter), reads its whole memory of
    /// user 1 (a Microlife meter gives its readings just taken, else its memory), then disconnects.
    /// </summary>
    public static class MeterDataProvider
    {
        /// <summary>
        /// How long a meter is waited for on each command.
        /// </summary>
        public static TimeSpan Timeout { get; set; } = TimeSpan.FromMinutes(1);

        /// <summary>
        /// True when 007 can make a meter of this peripheral.
        /// </summary>
        public static bool IsSupported(string ByPeripheralName)
        {
            return ForaMeter.IsForaMeter(ByPeripheralName) || MicrolifeMeter.IsMicrolifeMeter(ByPeripheralName);
        }

        /// <summary>
        /// The valid readings of the meter, oldest first as it keeps them; null when 007 makes no
        /// meter of the peripheral.
        /// </summary>
        public static async Task<List<MeterDataRecord>> ReadRecordsAsync(BluetoothLePeripheral ByPeripheral)
        {
            var Fora = ForaMeter.CreateMeter(ByPeripheral);
            if (Fora != null)
            {
                return await ReadAsync(Fora, ReadForaAsync);
            }
            if (MicrolifeMeter.CreateMeter(ByPeripheral) is MicrolifeBloodPressureMeter Microlife)
            {
                return await ReadAsync(Microlife, ReadMicrolifeAsync);
            }
            return null;
        }

        private static async Task<List<MeterDataRecord>> ReadAsync<TMeter>(TMeter ByMeter, Func<TMeter, Task<List<MeterDataRecord>>> ByRead) where TMeter : IBluetoothLeMeter
        {
            using (ByMeter)
            {
                ((BluetoothLeMeterBase)(object)ByMeter).Timeout = Timeout;
                await ByMeter.ConnectAsync();
                try
                {
                    return await ByRead(ByMeter);
                }
                finally
                {
                    await ByMeter.DisconnectAsync();
                }
            }
        }

        private static async Task<List<MeterDataRecord>> ReadForaAsync(IForaMeter ByMeter)
        {
            const byte User = 1;
            var Result = new List<MeterDataRecord>();
            int Count = (await ByMeter.GetStorageDataCountRecordAsync(User)).Count;
            for (int Index = 0; Index < Count && Index <= byte.MaxValue; Index++)
            {
                var Record = await ByMeter.GetStorageDataRecordAsync(User, (byte)Index);
                // A GD40 strip for ketone or haematocrit is no blood glucose reading.
                if (Record is ForaGD40StorageDataRecord GD40 && (GD40.IsKetone || GD40.IsHematocrit))
                    continue;
                if (Record is IForaStorageDataBloodPressureRecord Pressure && Pressure.IsValid)
                {
                    Result.Add(new MeterDataRecord { Type = MeterType.BloodPressureMeter, DateTime = Record.DateTime, Systolic = Pressure.Systolic, Diastolic = Pressure.Diastolic, Pulse = Pressure.Pulse });
                }
                else if (Record is IForaStorageDataBloodGlucoseRecord Glucose && Glucose.IsValid)
                {
                    Result.Add(new MeterDataRecord { Type = MeterType.BloodGlucoseMeter, DateTime = Record.DateTime, Glucose = Glucose.Glucose, CibumType = Glucose.CibumType });
                }
                else if (Record is IForaStorageDataBodyTemperatureRecord Temperature && Temperature.IsValid)
                {
                    Result.Add(new MeterDataRecord { Type = MeterType.TemperatureMeter, DateTime = Record.DateTime, Temperature = Temperature.Temperature });
                }
                else if (Record is ForaW310StorageDataRecord Weight && ((IForaStorageDataBodyWeightRecord)Weight).IsValid)
                {
                    Result.Add(new MeterDataRecord { Type = MeterType.WeightMeter, DateTime = Record.DateTime, Weight = Weight.WeightKg, Height = Weight.HeightCm });
                }
            }
            return Result;
        }

        private static async Task<List<MeterDataRecord>> ReadMicrolifeAsync(MicrolifeBloodPressureMeter ByMeter)
        {
            var Result = new List<MeterDataRecord>();
            var Data = await ByMeter.ReadHistorysOrCurrDataAndSyncTiming();
            if (Data == null)
                throw new TimeoutException("儀器沒有回應");
            var Records = new List<BloodPressureRecord>();
            // Of the three current slots, the empty ones are null.
            for (int Index = 0; Index < Data.CurrentMeasurementCount; Index++)
                if (Data.GetCurrentData(Index) is BloodPressureRecord Current)
                    Records.Add(Current);
            for (int Index = 0; Index < Data.HistoryMeasuremeCount; Index++)
                Records.Add(Data.GetHistoryData(Index));
            foreach (var Record in Records)
            {
                Result.Add(new MeterDataRecord { Type = MeterType.BloodPressureMeter, DateTime = Record.DateTime, Systolic = Record.Systolic, Diastolic = Record.Diastolic, Pulse = Record.Pulse });
            }
            return Result;
        }
    }
}
