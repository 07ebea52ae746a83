/*
 * Decodes a device clock reading packed into the four data bytes of one frame into year, month,
 * day, hour and minute, and builds a DateTime from these parts on demand.
 */
using System;

namespace DralaTix.Meter.Fora
{
    /// <summary>
    /// 儀器內部時間記錄
    /// </summary>
    public class ForaDeviceClockTimeRecord : ForaRecord
    {

        private int _Year;
        private int _Month;
        private int _Day;
        private int _Hour;
        private int _Minute;

        protected override string DebuggerDisplay
        {
            get
            {
                return string.Format("{0}/{1}/{2} {3}:{4} ({5})", Year, Month, Day, Hour, Minute, DateTime);
            }
        }
        /// <summary>
        /// 年
        /// </summary>
        public int Year
        {
            get { return _Year; }
        }
        /// <summary>
        /// 月
        /// </summary>
        public int Month
        {
            get { return _Month; }
        }
        /// <summary>
        /// 日
        /// </summary>
        public int Day
        {
            get { return _Day; }
        }
        /// <summary>
        /// 時
        /// </summary>
        public int Hour
        {
            get { return _Hour; }
        }
        /// <summary>
        /// 分
        /// </summary>
        public int Minute
        {
            get { return _Minute; }
        }
        /// <summary>
        /// 日期時間
        /// </summary>
        public DateTime DateTime
        {
            // Throws ArgumentOutOfRangeException for decoded parts outside the calendar: month 0
            // or 13-15, a day past the month's end, hour 24-31 or minute 60-63. DebuggerDisplay
            // reads this property too.
            get { return new DateTime(_Year, _Month, _Day, Hour, Minute, 0); }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ByFrame"></param>
        public ForaDeviceClockTimeRecord(byte[] ByFrame) : base(ByFrame)
        {
            Initialize();
        }

        private void Initialize()
        {
            // Day is the low 5 bits of Data0, so it ranges from 0 to 31.
            _Day = (byte)((byte)(Frame1.Data0 << 3) >> 3);
            // Month spans two bytes. Bit 0 of Data1 becomes month bit 3 (value 8), and the next
            // line adds the top three bits of Data0 as month bits 0-2. Example: Data0 0x6F and
            // Data1 0x31 give day 15, month 8 + 3 = 11 and year 2000 + 24.
            _Month = (byte)((byte)(Frame1.Data1 << 7) >> 4);
            _Month += (byte)(Frame1.Data0 >> 5);
            _Year = 2000 + (byte)((Frame1.Data1 >> 1));
            // Minute is the low 6 bits of Data2 (0-63) and hour the low 5 bits of Data3 (0-31), so
            // both can exceed clock ranges.
            _Minute = (byte)((byte)(Frame1.Data2 << 2) >> 2);
            _Hour = (byte)((byte)(Frame1.Data3 << 3) >> 3);
        }
    }
}
