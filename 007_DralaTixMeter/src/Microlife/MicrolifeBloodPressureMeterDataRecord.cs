/*
 * Parses the data of a read-history reply into one record. The layout is a 14-character header,
 * then three 14-character current-measurement slots, then, read only when all three slots are
 * empty, each following 14-character history entry. One shared HexString is consumed front to back
 * across Generate, SetCurrentData and SetHistoryData, so the call order decides which characters
 * each step reads. Each slot is parsed by BloodPressureRecord, and the getters return clones
 * rebuilt from each record's raw text.
 */
namespace DralaTix.Meter.Microlife
{
    using System;
    using System.Collections.Generic;

    public class MicrolifeBloodPressureMeterDataRecord
    {
        /// <summary>
        /// 零圈資料
        /// </summary>
        public const String ZeroCurrentData = "00000000000000";

        /// <summary>
        /// Fourteen hex characters make seven two-character fields, the width BloodPressureRecord
        /// reads; the header slice uses the same width.
        /// </summary>
        public const Int32 CurrentDataLength = 14;

        /// <summary>
        /// 模式
        /// </summary>
        public Int32 Mode { get; private set; }

        /// <summary>
        /// true=1筆量測結果，false=3筆量測結果
        /// </summary>
        public Boolean NoOfCurrentMeasurement { get; internal set; }

        /// <summary>
        /// 歷史資料筆數
        /// </summary>
        public Int32 HistoryMeasuremeCount => _HistoryDataList.Count;

        /// <summary>
        /// 測量資料筆數
        /// </summary>
        public Int32 CurrentMeasurementCount => _CurrentDataList.Count;

        /// <summary>
        /// 用戶id
        /// </summary>
        public Int32 UserId { get; internal set; }

        /// <summary>
        /// 隨機晨間血壓旗標狀態
        /// </summary>
        public Int32 MAMState { get; internal set; }

        /// <summary>
        /// 是否處於量測模式
        /// </summary>
        public Boolean MeasureMode { get; internal set; }

        /// <summary>
        /// 測量結果清單
        /// </summary>
        private List<BloodPressureRecord> _CurrentDataList;

        /// <summary>
        /// 歷史結果清單
        /// </summary>
        private List<BloodPressureRecord> _HistoryDataList;

        /// <summary>
        /// 內部實例初始化函式
        /// </summary>
        internal MicrolifeBloodPressureMeterDataRecord()
        {
            _CurrentDataList = new List<BloodPressureRecord>();
            _HistoryDataList = new List<BloodPressureRecord>();
        }

        /// <summary>
        /// 加入測量資料
        /// </summary>
        private void AddCurrentData(IEnumerable<BloodPressureRecord> ByData)
        {
            _CurrentDataList.AddRange(ByData);
        }

        /// <summary>
        /// 加入歷史資料
        /// </summary>
        private void AddHistoryData(IEnumerable<BloodPressureRecord> ByData)
        {
            _HistoryDataList.AddRange(ByData);
        }

        /// <summary>
        /// 取得指定測量資料
        /// </summary>
        /// <param name="ByIndex">陣列索引</param>
        public BloodPressureRecord GetCurrentData(Int32 ByIndex)
        {
            // Returns null for an empty current slot, since SetCurrentData stores nulls there; an
            // index outside 0 to 2 throws.
            var Data = _CurrentDataList[ByIndex];
            return (BloodPressureRecord)Data?.Clone();
        }

        /// <summary>
        /// 取得指定歷史資料
        /// </summary>
        /// <param name="ByIndex">陣列索引</param>
        public BloodPressureRecord GetHistoryData(Int32 ByIndex)
        {
            var Data = _HistoryDataList[ByIndex];
            // No null check is needed here because SetHistoryData never adds empty entries.
            return (BloodPressureRecord)Data.Clone();
        }

        /// <summary>
        /// 產生記錄
        /// </summary>
        public static MicrolifeBloodPressureMeterDataRecord Generate(String ByData)
        {
            // 將資料轉為HexString類別
            var HexString = new HexString(ByData);

            // 取得前14個字元
            var CurrentSlice = HexString.Substring(CurrentDataLength);
            // The header is parsed from its own copy and only its first ten characters are read. A
            // 98-character payload is 14 for the header, 42 for the three slots and 42 more, which
            // makes three history entries.
            var TempHexString = new HexString(CurrentSlice);

            // 取得模式
            var Mode = TempHexString.ToInt32(2);

            // 取得量測結果
            var CurrentDataCountFlag = TempHexString.ToInt32(2);

            // 取得正確(未使用)
            var CorrectValue = TempHexString.ToInt32(2);

            // 取得用戶ID
            var UserId = TempHexString.ToInt32(2);

            // 取得隨即晨間血壓狀態
            var MAMState = TempHexString.ToInt32(2);

            // NoOfCurrentMeasurement below is true only when the flag is exactly 1.
            var Record = new MicrolifeBloodPressureMeterDataRecord();
            Record.Mode = Mode;

            // true=1筆量測結果，false=3筆量測結果
            Record.NoOfCurrentMeasurement = CurrentDataCountFlag == 1;
            Record.UserId = UserId;
            Record.MAMState = MAMState;

            // 取出雙圈量測資料
            SetCurrentData(HexString, Record);

            // 如果沒有處於量測模式(資料取完畢)
            if (!Record.MeasureMode)
            {
                // 取出量測記錄
                SetHistoryData(HexString, Record);
            }

            // When any current slot held a measurement, the history part of the data is left
            // unread and the history list stays empty.
            return Record;
        }

        /// <summary>
        /// A 14-character slot counts as empty only when it equals ZeroCurrentData.
        /// </summary>
        private static Boolean IsZeroCurrentData(String ByString) => ByString.Equals(ZeroCurrentData);

        /// <summary>
        /// 取出雙圈量測資料
        /// </summary>
        /// <param name="ByRecord">血壓計資訊物件</param>
        /// <exception cref="FormatException">轉換失敗</exception>
        private static void SetCurrentData(HexString ByHexString, MicrolifeBloodPressureMeterDataRecord ByRecord)
        {
            // A slot that is all zeros stays null. All three entries are still added, so
            // CurrentMeasurementCount is always 3 and GetCurrentData returns null for an empty
            // slot.
            var RecordData = new BloodPressureRecord[3];
            var MeasureModeFlag = false;//標記是否有不為0的量測資料

            // Each Substring call consumes the next 14 characters, so the three calls take slots
            // one, two and three in order; data too short for them throws.
            var Slice = CurrentDataLength;
            var SliceData = ByHexString.Substring(Slice);
            if (!IsZeroCurrentData(SliceData))
            {
                var Record = new BloodPressureRecord(SliceData);
                RecordData[0] = Record;
                MeasureModeFlag = true;
            }

            SliceData = ByHexString.Substring(Slice);
            if (!IsZeroCurrentData(SliceData))
            {
                var Record = new BloodPressureRecord(SliceData);
                RecordData[1] = Record;
                MeasureModeFlag = true;
            }

            SliceData = ByHexString.Substring(Slice);
            if (!IsZeroCurrentData(SliceData))
            {
                var Record = new BloodPressureRecord(SliceData);
                RecordData[2] = Record;
                MeasureModeFlag = true;
            }

            ByRecord.AddCurrentData(RecordData);
            ByRecord.MeasureMode = MeasureModeFlag;
        }

        /// <summary>
        /// 取出量測記錄
        /// </summary>
        /// <param name="ByRecord">血壓計資訊物件</param>
        /// <exception cref="FormatException">轉換失敗</exception>
        private static void SetHistoryData(HexString ByHexString, MicrolifeBloodPressureMeterDataRecord ByRecord)
        {
            var Records = new List<BloodPressureRecord>();

            // 數量為未知數

            // 剩餘字元數不小於片段長度
            var Slice = CurrentDataLength;
            // Reads whole 14-character entries until fewer than 14 remain; a 30-character tail
            // yields two entries, and the last 2 characters are ignored.
            while (!(ByHexString.Length < Slice))
            {
                // 取得當前片段資料
                var RecordData = ByHexString.Substring(Slice);

                // 不是空資料
                if (!IsZeroCurrentData(RecordData))
                {
                    // 重建資料
                    var Record = new BloodPressureRecord(RecordData);
                    // Empty entries are skipped, so history indices count only real records.
                    Records.Add(Record);
                }
            }

            ByRecord.AddHistoryData(Records);
        }
    }
}
