/*
 * Reads a hex string from the front like a stream: Substring returns the next N characters and
 * removes them, ToInt32 converts such a piece from hex, and Length reports what is left, so
 * successive calls walk fixed-width fields in order.
 */
namespace DralaTix.Meter.Microlife
{
    using System;
    using System.Diagnostics;
    using System.Text;

    [DebuggerDisplay("{DebuggerDisplay}")]
    internal class HexString
    {
        public Int32 Length { get => _Current.Length; }

        /// <summary>
        /// 當前字串
        /// </summary>
        private StringBuilder _Current;

        private String DebuggerDisplay => ToString();

        public HexString(String ByString)
        {
            _Current = new StringBuilder(ByString);
        }

        /// <summary>
        /// Example: with "1E50" left, ToInt32(2) returns 30 and leaves "50".
        /// </summary>
        public Int32 ToInt32(Int32 ByIndex)
        {
            // 取指定長度位數字串
            var Current = Substring(ByIndex);

            // 將指定字串從十六進位帶為整數
            var result = Convert.ToInt32(Current, 16);

            // 傳回整數
            return result;
        }

        /// <summary>
        /// Asking for more characters than remain throws from String.Substring before anything is
        /// removed.
        /// </summary>
        public String Substring(Int32 ByIndex)
        {
            // 取得當前字串
            var Current = _Current.ToString();

            // 取得符合指定長度字串
            var Result = Current.Substring(0, ByIndex);

            // 移除已取得並不在索引中的字串
            _Current.Remove(0, ByIndex);

            // 回傳符合長度字串
            return Result;
        }

        public override String ToString()
        {
            var Result = _Current.ToString();
            return Result;
        }
    }
}
