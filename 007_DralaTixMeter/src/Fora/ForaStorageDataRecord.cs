/*
 * Base for stored measurement records. It keeps the user and index passed in and decodes a packed
 * timestamp from Frame1, while subclasses decode the measurement from other bits and Frame2. The
 * timestamp parts are ints with internal setters. DateTime combines them on demand, and IsError
 * reports whether that fails; the subclasses use IsError in their IsValid members.
 */
using System;

namespace DralaTix.Meter.Fora
{
    /// <summary>
    /// Fora儲存資料記錄
    /// </summary>
    public class ForaStorageDataRecord : ForaRecord
    {
        private byte _User;
        private byte _Index;
        private int _Year;
        private int _Month;
        private int _Day;
        private int _Hour;
        private int _Minute;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ByUser"></param>
        /// <param name="ByIndex"></param>
        /// <param name="ByFrame"></param>
        public ForaStorageDataRecord(byte ByUser, byte ByIndex, byte[] ByFrame) : base(ByFrame)
        {
            _User = ByUser;
            _Index = ByIndex;
            Initialize();
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ByUser"></param>
        /// <param name="ByIndex"></param>
        /// <param name="ByFrame"></param>
        /// <param name="ByFrame2"></param>
        public ForaStorageDataRecord(byte ByUser, byte ByIndex, byte[] ByFrame, byte[] ByFrame2) : base(ByFrame, ByFrame2)
        {
            _User = ByUser;
            _Index = ByIndex;
            Initialize();
        }

        private void Initialize()
        {
            // Same bit layout as the device clock record. Day is the low 5 bits of Data0. Month is
            // bit 0 of Data1 as bit 3 plus the top three bits of Data0. Year is 2000 plus the
            // upper seven bits of Data1, minute the low six bits of Data2, and hour the low five
            // bits of Data3. Example: Data0 0x6F with Data1 0x31 gives day 15, month 11 and year
            // 2000 + 24.
            _Day = (byte)((byte)(Frame1.Data0 << 3) >> 3);
            _Month = (byte)((byte)(Frame1.Data1 << 7) >> 4);
            _Month += (byte)(Frame1.Data0 >> 5);
            _Year = 2000 + (byte)((Frame1.Data1 >> 1));
            _Minute = (byte)((byte)(Frame1.Data2 << 2) >> 2);
            _Hour = (byte)((byte)(Frame1.Data3 << 3) >> 3);
        }


        /// <summary>
        /// Reads DateTime, so the debugger text itself throws for a record whose timestamp is out
        /// of range.
        /// </summary>
        protected override string DebuggerDisplay
        {
            get
            {
                string _Result = "User:" + User.ToString() + " Index:" + Index.ToString() + " Year:" + Year.ToString() + " Month:" + Month.ToString() + " Day:" + Day.ToString() + " Hour:" + Hour.ToString() + " Minute:" + Minute.ToString() + " DateTime:" + DateTime.ToString();
                _Result += "\r" + "\n" + base.ToString();
                return _Result;
            }
        }

        /// <summary>
        /// 年
        /// </summary>
        public int Year
        {
            get
            {
                return _Year;
            }
            // Internal setters let code in this assembly overwrite the decoded parts; DateTime and
            // IsError then use the new values.
            internal set
            {
                _Year = value;
            }
        }
        /// <summary>
        /// 月
        /// </summary>
        public int Month
        {
            get
            {
                return _Month;
            }
            internal set
            {
                _Month = value;
            }
        }
        /// <summary>
        /// 日
        /// </summary>
        public int Day
        {
            get
            {
                return _Day;
            }
            internal set
            {
                _Day = value;
            }
        }
        /// <summary>
        /// 時
        /// </summary>
        public int Hour
        {
            get { return _Hour; }
            internal set
            {
                _Hour = value;
            }
        }
        /// <summary>
        /// 分
        /// </summary>
        public int Minute
        {
            get { return _Minute; }
            internal set
            {
                _Minute = value;
            }
        }
        /// <summary>
        /// 日期時間
        /// </summary>
        public DateTime DateTime
        {
            get
            {
                // Minute values above 59 (up to 63 from the six-bit field) become minute 0 instead
                // of throwing; hour 10 with minute 62 gives 10:00. Other out-of-range parts, such
                // as month 0 or hour 24, still make the constructor throw.
                if (_Minute > 59)
                    return new DateTime(_Year, _Month, _Day, _Hour, 0, 0);
                else
                    return new DateTime(_Year, _Month, _Day, _Hour, _Minute, 0);
            }
        }
        /// <summary>
        /// 使用者
        /// </summary>
        public byte User
        {
            get { return _User; }
            internal set { _User = value; }
        }
        /// <summary>
        /// 索引
        /// </summary>
        public byte Index
        {
            get { return _Index; }
        }

        /// <summary>
        /// 是否為錯誤
        /// </summary>
        public virtual bool IsError
        {
            get
            {
                // IsError is true exactly when building DateTime throws. Every exception is
                // caught, so an impossible date such as day 31 in a 30-day month is reported as an
                // error rather than escaping.
                try
                {
                    DateTime _DateTime = DateTime;
                }
                catch
                {
                    return true;
                }
                return false;
            }
        }
    }
}
