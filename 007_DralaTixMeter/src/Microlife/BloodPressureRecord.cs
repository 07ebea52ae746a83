namespace DralaTix.Meter.Microlife
{
    using System;
    using System.Diagnostics;

    /// <summary>
    /// One reading decoded from a 7-byte record given as 14 hex characters.
    /// </summary>
    [DebuggerDisplay("{DebuggerDisplay}")]
    public class BloodPressureRecord : ICloneable
    {
        /// <summary>
        /// 收縮壓(高壓)
        /// </summary>
        public Int32 Systolic => _Systolic;

        /// <summary>
        /// 擴張壓(低壓)
        /// </summary>
        public Int32 Diastolic => _Diastolic;

        /// <summary>
        /// 脈搏
        /// </summary>
        public Int32 Pulse => _Pulse;

        /// <summary>
        /// 時間
        /// </summary>
        public DateTime DateTime => new DateTime(_Year, _Month, _Day, _Hour, _Minute, 0);

        private String DebuggerDisplay => String.Format("({0}) Systolic={1}, Diastolic={2}, Pulse={3}",
            DateTimes.Format(DateTime, DateTimeFormatType.YyyyMMddHHmm),
            Systolic,
            Diastolic,
            Pulse);

        /// <summary>
        /// 原始資料
        /// </summary>
        private String _RawData;

        /// <summary>
        /// 收縮壓(高壓)
        /// </summary>
        private Int32 _Systolic;

        /// <summary>
        /// 擴張壓(低壓)
        /// </summary>
        private Int32 _Diastolic;

        /// <summary>
        /// 脈搏
        /// </summary>
        private Int32 _Pulse;

        /// <summary>
        /// 日期
        /// </summary>
        private Int32 _Day;

        /// <summary>
        /// 時
        /// </summary>
        private Int32 _Hour;

        /// <summary>
        /// 月
        /// </summary>
        private Int32 _Month;

        /// <summary>
        /// 分
        /// </summary>
        private Int32 _Minute;

        /// <summary>
        /// 年
        /// </summary>
        private Int32 _Year;

        /// <summary>
        /// 隨即晨間血壓旗標
        /// </summary>
        private Boolean _MAM;

        /// <summary>
        /// 心律不整旗標
        /// </summary>
        private Boolean _arr;

        /// <summary>
        /// Used by nothing shown here; instances come from the hex constructor.
        /// </summary>
        private BloodPressureRecord()
        {
        }

        /// <summary>
        /// 用指定字串初始化<see cref="BloodPressureRecord"/>類別的新執行個體
        /// </summary>
        public BloodPressureRecord(String ByData)
        {
            _RawData = ByData;
            // The reader consumes the string from the left, so the fields below must be read in
            // this exact order.
            var HexString = new HexString(ByData);

            // 取得收縮壓
            _Systolic = HexString.ToInt32(2);
            // 取得擴張壓
            _Diastolic = HexString.ToInt32(2);
            // 取得脈搏
            _Pulse = HexString.ToInt32(2);
            // 取得 月份(中間值)、日期
            var MonthAndDay = HexString.ToInt32(2);
            // The month is split across two bytes. The top two bits of the day byte hold its low
            // two bits, e.g. 0x8F gives 2 here and day 15.
            Int32 MonthB = (MonthAndDay & 192) / 64;// 取高兩位元,並且自動捨去
            _Day = MonthAndDay & 63;//取尾數六位元

            // 取得 小時(中間值)、月份(最後值)
            var HourAndMonth = HexString.ToInt32(2);
            Int32 HourA = (HourAndMonth & 192) / 64;// 取高兩位元,並且自動捨去
            _Hour = HourAndMonth & 63;//取尾數六位元
            // The top two bits of the hour byte hold the month's high bits, e.g. 0x4A gives hour
            // 10 and 1, so the month is 1*4+2 = 6.
            _Month = (HourA * 4) + MonthB;// 月份最後值為 小時中間值左移兩位後加上月份中間值

            // 取得分鐘
            _Minute = HexString.ToInt32(2);

            // 取得 審核旗標、隨機晨間血壓旗標、心律不整、年
            var MiscAndYear = HexString.ToInt32(2);
            // Only six bits of year are stored, so years run from 2000 to 2063, e.g. 0x18 gives
            // 2024.
            _Year = 2000 + (MiscAndYear & 63);//取尾數六位元
            _MAM = (MiscAndYear & 128) / 128 == 1;//取第八位元,並且自動捨去
            _arr = (MiscAndYear & 64) / 64 == 1;//取第七位元,並且自動捨去
        }

        /// <summary>
        /// Re-parses the raw text, so the copy shares no state with this instance.
        /// </summary>
        public Object Clone()
        {
            var Clone = new BloodPressureRecord(_RawData);
            return Clone;
        }
    }
}
