/*
 * Holds the firmware and capability data a Microlife meter reports: a build date, user and memory
 * counts, six feature flags, an optional battery voltage and a firmware name. Generate parses a
 * reply hex string into these values and passes them to the internal constructor, which only
 * stores them. The date parts are kept as ints and combined into a DateTime only when Date is
 * read.
 */
using System;
using System.Text;
using DralaTix.Meter.Microlife;
namespace DralaTix.Meter.Microlife
{
    /// <summary>
    /// 版本資料
    /// </summary>
    public class VersionData
    {
        /// <summary>
        /// 日期
        /// </summary>
        public DateTime Date
        {
            get
            {
                // A new DateTime is built on each read, so invalid parts such as month 0 throw
                // ArgumentOutOfRangeException here, not during construction.
                return new DateTime(_Year, _Month, _Day);
            }
        }
        /// <summary>
        /// 日
        /// </summary>
        private int _Day;
        /// <summary>
        /// 月
        /// </summary>
        private int _Month;
        /// <summary>
        /// 年
        /// </summary>
        private int _Year;
        /// <summary>
        /// 使用者數量
        /// </summary>
        public int MaxUser { get; }
        /// <summary>
        /// 記憶體數量
        /// </summary>
        public int MaxMemory { get; }
        /// <summary>
        /// Generate fills these six flags from bits 0, 1, 2, 3, 6 and 7 of the options value, in
        /// the order they are declared here.
        /// </summary>
        public bool OptionIHB { get; }
        public bool OptionAfib { get; }
        public bool OptionMAM { get; }
        public bool OptionAmbientT { get; }
        public bool OptionTubeless { get; }
        public bool OptionDeviceID { get; }
        /// <summary>
        /// 裝置電量
        /// </summary>
        public double? DeviceBatteryVoltage { get; }
        /// <summary>
        /// FW版本名稱
        /// </summary>
        public string FWName { get; }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ByYear"></param>
        /// <param name="ByMonth"></param>
        /// <param name="ByDay"></param>
        /// <param name="ByMaxUser"></param>
        /// <param name="ByMaxMemory"></param>
        /// <param name="ByOptionIHB"></param>
        /// <param name="ByOptionAfib"></param>
        /// <param name="ByOptionMAM"></param>
        /// <param name="ByOptionAmbientT"></param>
        /// <param name="ByOptionTubeless"></param>
        /// <param name="ByOptionDeviceID"></param>
        /// <param name="ByDeviceBatteryVoltage"></param>
        /// <param name="ByFWName"></param>
        internal VersionData(
            int ByYear,
            int ByMonth,
            int ByDay,
            int ByMaxUser,
            int ByMaxMemory,
            bool ByOptionIHB,
            bool ByOptionAfib,
            bool ByOptionMAM,
            bool ByOptionAmbientT,
            bool ByOptionTubeless,
            bool ByOptionDeviceID,
            double? ByDeviceBatteryVoltage,
            string ByFWName)
        {
            _Year = ByYear;
            _Month = ByMonth;
            _Day = ByDay;
            MaxUser = ByMaxUser;
            MaxMemory = ByMaxMemory;

            OptionAfib = ByOptionAfib;
            OptionAmbientT = ByOptionAmbientT;
            OptionDeviceID = ByOptionDeviceID;
            OptionIHB = ByOptionIHB;
            OptionMAM = ByOptionMAM;
            OptionTubeless = ByOptionTubeless;
            DeviceBatteryVoltage = ByDeviceBatteryVoltage;
            FWName = ByFWName;
        }

        #region static 方法
        /// <summary>
        /// 產生資料
        /// </summary>
        /// <param name="ByData"></param>
        /// <returns></returns>
        public static VersionData Generate(string ByData)
        {
            var _Index = 3;//Replace Header   Header:2 Length:2 Command:1 CheckSum:1

            HexString _RawData = new HexString(ByData);
            // The firmware name starts at hex character 6, _Index bytes in. ToAsciiStringFromHex
            // turns it into text and removes trailing spaces.
            string _FWData = _RawData.Substring(_Index * 2);
            var _FWVersion = MicrolifeMeter.ToAsciiStringFromHex(_FWData);

            // Successive ToInt32(2) calls on the same _RawData supply year, month, day, user
            // count, memory count and options in that order, so these lines cannot be reordered.
            // The year field is an offset added to 2000.
            int _Year = 2000 + _RawData.ToInt32(2);
            int _Month = _RawData.ToInt32(2);
            int _Day = _RawData.ToInt32(2);
            int _MaxUser = _RawData.ToInt32(2);
            int _MaxMemory = _RawData.ToInt32(2);
            int _MemoryOptions = _RawData.ToInt32(2);
            // GetBytes yields the int's four bytes, and BitArray numbers bits from the least
            // significant bit of the first byte, so on little-endian index 0 is bit 0 of the
            // value. Example: options 0xC5 sets IHB, MAM, Tubeless and device ID and leaves Afib
            // and AmbientT false. Bits 4 and 5 are not read.
            var _BitOptions = BitConverter.GetBytes(_MemoryOptions);
            System.Collections.BitArray _MemoryFunctionMode = new System.Collections.BitArray(_BitOptions);


            var _IsIHB = _MemoryFunctionMode[0];
            var _IsAfib = _MemoryFunctionMode[1];
            var _IsMAM = _MemoryFunctionMode[2];
            var _IsAmbientT = _MemoryFunctionMode[3];
            var _IsTubeless = _MemoryFunctionMode[6];
            var _IsHasAutodeviceID = _MemoryFunctionMode[7];

            double? _BatteryVoltage = null;
            // The battery value is read only while _RawData reports a nonzero Length and is
            // divided by ten, so 30 gives 3.0. Otherwise DeviceBatteryVoltage stays null.
            if (_RawData.Length != 0)
            {
                _BatteryVoltage = _RawData.ToInt32(2) / 10.0;
            }


            VersionData _Result = new VersionData(_Year, _Month, _Day, _MaxUser, _MaxMemory, _IsIHB, _IsAfib, _IsMAM, _IsAmbientT, _IsTubeless, _IsHasAutodeviceID, _BatteryVoltage, _FWVersion);

            return _Result;
        }
        #endregion
    }
}
