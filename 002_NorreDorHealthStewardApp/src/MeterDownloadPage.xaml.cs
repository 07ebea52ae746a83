/*
 * Lists the meters paired in the user's SQLite database. On the button it scans Bluetooth LE once,
 * matches each meter to a discovered peripheral by id, reads the peripheral's stored readings and
 * imports each one. ImportAsync skips a reading already in ComPeripheralDownloadRecord for the
 * same peripheral, type and time, saves a new one through the MeasureDataServices call for its
 * type, and records it unless the save failed. Each meter's Status tells its list row how the
 * download went; a failure, including an expired sign-in, ends only that meter's download, and the
 * loop continues with the next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DralaTix;
using DralaTix.Bluetooth.Le;
using DralaTix.Meter;
using DralaTix.Meter.DataProvider;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.Services;
using NorreDor.HealthStewardApp.Sqlite;
using NorreDor.HealthStewardApp.Sqlite.Models;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// 下載量測資料: for each paired meter in range, reads the readings it keeps (MeterDataProvider)
    /// and saves the ones not imported before as the user's measurements (MeasureDataServices: blood
    /// pressure, blood glucose, BMI of a weight, body temperature), noting each in
    /// ComPeripheralDownloadRecord so that a second download does not import it again.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MeterDownloadPage : StandardButtonPage
    {
        /// <summary>
        /// Filled from the paired records in OnShown; the same items are the list's rows, so their
        /// Status changes show while DoWork runs.
        /// </summary>
        private readonly List<MeterItem> _Meters = new List<MeterItem>();

        public MeterDownloadPage()
        {
            InitializeComponent();
            this.ButtonText = "開始下載";
        }

        protected override async void OnShown()
        {
            base.OnShown();
            using (var Connector = SQLiteConnector.CreateByUser())
            {
                foreach (var Record in await Connector.Query<ComPeripheralPairedRecord>())
                {
                    this._Meters.Add(new MeterItem { Record = Record, Status = "尚未下載" });
                }
            }
            this.ListView_Meters.ItemsSource = this._Meters;
        }

        protected override async Task DoWork()
        {
            await this.SetLoadingVisibleAsync(true);
            try
            {
                // Every meter shows 搜尋中 during the single scan, before any is matched.
                foreach (var Meter in this._Meters)
                    Meter.Status = "搜尋中";
                var Peripherals = await this.ScanAsync();
                foreach (var Meter in this._Meters)
                {
                    // A meter whose stored id was not heard in the scan gets a not-found status
                    // and is skipped.
                    if (!Peripherals.TryGetValue(Meter.Record.Id, out BluetoothLePeripheral Peripheral))
                    {
                        Meter.Status = "找不到儀器，請確認儀器已開啟";
                        continue;
                    }
                    Meter.Status = "下載中";
                    try
                    {
                        var Records = await MeterDataProvider.ReadRecordsAsync(Peripheral);
                        // A null result from the provider is reported as an unsupported meter.
                        if (Records == null)
                        {
                            Meter.Status = "不支援此儀器";
                            continue;
                        }
                        // Counts only readings saved now, so a meter whose readings were all
                        // imported earlier reports 沒有新的量測資料.
                        int Count = 0;
                        foreach (var Record in Records)
                        {
                            if (await this.ImportAsync(Meter.Record.Id, Record))
                                Count++;
                        }
                        Meter.Status = Count == 0 ? "沒有新的量測資料" : $"已匯入 {Count} 筆量測資料";
                    }
                    catch (Exception ex)
                    {
                        // This catch is per meter: a read error, or the sign-in exception thrown
                        // by ImportAsync, becomes this meter's status, and the loop goes on to the
                        // next meter.
                        Logs.LogOfExceptionAsync(ex, false);
                        Meter.Status = "下載失敗：" + ex.Message;
                    }
                }
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex, false);
                await this.ShowErrorMessage(ex);
            }
            finally
            {
                await this.SetLoadingVisibleAsync(false);
            }
        }

        /// <summary>
        /// The peripherals heard in one scan, by their id as the pairing keeps it.
        /// </summary>
        private async Task<Dictionary<string, BluetoothLePeripheral>> ScanAsync()
        {
            // Keyed by the peripheral id as a string, the same form compared with Record.Id in
            // DoWork.
            var Result = new Dictionary<string, BluetoothLePeripheral>();
            using (var Connector = ImplementorHelper.Get<IBluetoothLeConnector>(true))
            {
                if (!Connector.Enabled)
                    await Connector.OpenAsync();
                // The lock guards the dictionary against discoveries arriving on other threads; a
                // peripheral heard twice keeps its latest object.
                Connector.PeripheralDiscovered += (sender, e) =>
                {
                    lock (Result)
                        Result[e.Peripheral.Id.ToString()] = e.Peripheral;
                };
                // Only peripherals reported before the scan stops and the connector is disposed
                // end up in the result.
                await Connector.BeginScanDevicesAsync();
                await Connector.StopScanDevicesAsync();
            }
            return Result;
        }

        /// <summary>
        /// Saves the reading unless it was imported before; true when it was saved now.
        /// </summary>
        private async Task<bool> ImportAsync(string ByPeripheralId, MeterDataRecord ByRecord)
        {
            // The type as text is part of the duplicate key, so one peripheral can have readings
            // of different types at the same time.
            string Type = ByRecord.Type.ToString();
            using (var Connector = SQLiteConnector.CreateByUser())
            {
                // The same peripheral, type and exact measure time means the reading was imported
                // before, so nothing is sent again.
                if (await Connector.FirstOrDefault<ComPeripheralDownloadRecord>(x => x.PeripheralId == ByPeripheralId && x.MeterType == Type && x.MeasureDatetime == ByRecord.DateTime) != null)
                    return false;
            }

            // The first three saves return a tuple whose Item2 is the response, while the
            // temperature save returns the response itself.
            DralaTix.Net.DataResponse Response = null;
            switch (ByRecord.Type)
            {
                case MeterType.BloodPressureMeter:
                    Response = (await MeasureDataServices.SaveData(new MeasureBloodPressureRequestViewModel
                    {
                        MeasureDate = ByRecord.DateTime.Date, MeasureDatetime = ByRecord.DateTime, SourceType = ExamineSourceType.Bluetooth,
                        SystolicBloodPressure = ByRecord.Systolic.ToString(), DiastolicBloodPressure = ByRecord.Diastolic.ToString(), Pulse = ByRecord.Pulse.ToString()
                    })).Item2;
                    break;
                case MeterType.BloodGlucoseMeter:
                    // CibumType 1 maps to before a meal, 2 to after a meal, and any other value to
                    // no time slot.
                    Response = (await MeasureDataServices.SaveData(new MeasureBloodGlucoseRequestViewModel
                    {
                        MeasureDate = ByRecord.DateTime.Date, MeasureDatetime = ByRecord.DateTime, SourceType = ExamineSourceType.Bluetooth,
                        BloodGlucoseValue = ByRecord.Glucose.ToString(),
                        TimeSlot = ByRecord.CibumType == 1 ? MeasureTimeSlot.BeforeMeal : ByRecord.CibumType == 2 ? MeasureTimeSlot.AfterMeal : MeasureTimeSlot.None
                    })).Item2;
                    break;
                case MeterType.WeightMeter:
                    // A weight reading is saved as BMI data, sending the meter's height along with
                    // the weight.
                    Response = (await MeasureDataServices.SaveData(new MeasureBmiRequestViewModel
                    {
                        MeasureDate = ByRecord.DateTime.Date, MeasureDatetime = ByRecord.DateTime, SourceType = ExamineSourceType.Bluetooth,
                        Height = ByRecord.Height.ToString(), Weight = ByRecord.Weight.ToString()
                    })).Item2;
                    break;
                case MeterType.TemperatureMeter:
                    Response = await MeasureDataServices.SaveData(new MeasureBodyTemperatureResponseViewModel
                    {
                        MeasureDatetime = ByRecord.DateTime, SourceType = ExamineSourceType.Bluetooth, Temperature = ByRecord.Temperature.ToString()
                    });
                    break;
                default:
                    // A reading type with no save here counts as not imported and gets no download
                    // record.
                    return false;
            }

            // A reading kept on the phone (no response) is imported as well as one the cloud took.
            if (Response != null && !await this.CheckAuthorization(Response, true))
                throw new InvalidOperationException("登入已逾時，請重新登入");
            // A save answered with a non-OK status gets no record, so the next download tries it
            // again.
            if (Response != null && Response.StatusCode != System.Net.HttpStatusCode.OK)
                return false;

            using (var Connector = SQLiteConnector.CreateByUser())
            {
                // This record is what makes the duplicate check at the top return false on later
                // downloads.
                await Connector.Insert(new ComPeripheralDownloadRecord { PeripheralId = ByPeripheralId, MeterType = Type, MeasureDatetime = ByRecord.DateTime });
            }
            return true;
        }

        /// <summary>
        /// A paired meter and how its download went.
        /// </summary>
        private class MeterItem : ViewModelBase
        {
            private string _Status;

            public ComPeripheralPairedRecord Record { get; set; }

            public string Name => this.Record.Name;

            /// <summary>
            /// Falls back to the raw name when Globals gives no display name for it.
            /// </summary>
            public string DisplayName => Globals.GetPeripheralDisplayName(this.Record.Name) ?? this.Record.Name;

            public string Status
            {
                get { return this._Status; }
                set
                {
                    this._Status = value;
                    // Raises the change so the list row's text updates while the download is still
                    // running.
                    this.OnPropertyChanged();
                }
            }
        }
    }
}
