/*
 * Formats DateTime values with a pattern and culture taken from an attribute on each format enum
 * member, and parses text back through the same attribute. Format, TryParse and
 * TryParseTaiwanCalendarDate all reject None and members lacking the attribute with
 * ArgumentException. Format also appends a Chinese weekday for some format types. Parse and
 * ParseTaiwanCalendarDate wrap the Try methods and return null when parsing fails. Separate
 * helpers move year, month and day between Gregorian dates and Taiwan or Taiwan lunisolar calendar
 * values stored in a plain DateTime.
 */
namespace DralaTix
{
    using System;
    using System.Globalization;

    /// <summary>
    /// 時間函式庫
    /// </summary>
    public static class DateTimes
    {
        /// <summary>
        /// 將時間結構轉換成指定的時間格式
        /// </summary>
        /// <param name="ByValue">時間結構</param>
        /// <param name="ByFormatType">時間格式型態</param>
        /// <returns>格式化後的時間文字</returns>
        public static string Format(DateTime ByValue, DateTimeFormatType ByFormatType = DateTimeFormatType.YYYYMMDDHH24MISS2)
        {
            if (ByFormatType == DateTimeFormatType.None)
            {
                throw new ArgumentException("不可指定為 None", nameof(ByFormatType));
            }

            var Attribute = Enums.GetAttribute<DateTimeFormatAttribute>(ByFormatType);
            if (Attribute == null)
            {
                throw new ArgumentException($"{ByFormatType} 未指定DateTimeFormatAttribute", nameof(ByFormatType));
            }

            // The culture comes from the attribute, so month and day names in the pattern follow
            // that culture rather than the current thread culture.
            string Result = ByValue.ToString(Attribute.Format, Attribute.CultureInfo);
            string DayOfWeek = null;
            // The weekday maps Monday to Saturday onto the Chinese numerals one to six and Sunday
            // onto 日. It is computed on every call even though only the format types below use it.
            switch (ByValue.DayOfWeek)
            {
                case System.DayOfWeek.Friday: DayOfWeek = "五"; break;
                case System.DayOfWeek.Monday: DayOfWeek = "一"; break;
                case System.DayOfWeek.Saturday: DayOfWeek = "六"; break;
                case System.DayOfWeek.Sunday: DayOfWeek = "日"; break;
                case System.DayOfWeek.Thursday: DayOfWeek = "四"; break;
                case System.DayOfWeek.Tuesday: DayOfWeek = "二"; break;
                case System.DayOfWeek.Wednesday: DayOfWeek = "三"; break;
                default: DayOfWeek = string.Empty; break;
            }

            // Only the weekday formats below get a suffix. All other format types return the
            // plain formatted text.
            switch (ByFormatType)
            {
                case DateTimeFormatType.yycMMcddc:
                case DateTimeFormatType.yyValcMMcddc:
                case DateTimeFormatType.yyycMMcddc:
                case DateTimeFormatType.yyyValcMMcddc:
                case DateTimeFormatType.yyyycMMcddc:
                case DateTimeFormatType.yyyyValcMMcddc:
                case DateTimeFormatType.MonthDateWeek:
                    // A Friday formatted with one of these types ends with "(五)".
                    Result += "(" + DayOfWeek + ")";
                    break;
                case DateTimeFormatType.yycMMcdd:
                case DateTimeFormatType.yyValcMMcdd:
                case DateTimeFormatType.yyycMMcdd:
                case DateTimeFormatType.yyyValcMMcdd:
                case DateTimeFormatType.yyyycMMcdd:
                case DateTimeFormatType.yyyyValcMMcdd:
                    // The same Friday formatted with one of these types ends with "(星期五)".
                    Result += "(星期" + DayOfWeek + ")";
                    break;
            }

            return Result;
        }

        /// <summary>
        /// Returns the weekday as a bare character (Short), prefixed with 週 (Medium) or prefixed
        /// with 星期 (Long); Wednesday with Long gives "星期三". An undefined enum value falls through
        /// the switch and returns null.
        /// </summary>
        public static string WeekFormat(DateTime ByValue, WeekFormatType ByFormatType)
        {
            if (ByFormatType == WeekFormatType.None)
            {
                throw new ArgumentException("不可指定為 None", nameof(ByFormatType));
            }

            string Temp;
            switch (ByValue.DayOfWeek)
            {
                case DayOfWeek.Friday: Temp = "五"; break;
                case DayOfWeek.Monday: Temp = "一"; break;
                case DayOfWeek.Saturday: Temp = "六"; break;
                case DayOfWeek.Sunday: Temp = "日"; break;
                case DayOfWeek.Thursday: Temp = "四"; break;
                case DayOfWeek.Tuesday: Temp = "二"; break;
                case DayOfWeek.Wednesday: Temp = "三"; break;
                default: Temp = string.Empty; break;
            }

            string Value = null;
            switch (ByFormatType)
            {
                case WeekFormatType.Short: Value = Temp; break;
                case WeekFormatType.Medium: Value = "週" + Temp; break;
                case WeekFormatType.Long: Value = "星期" + Temp; break;
                case WeekFormatType.None: break;
            }

            return Value;
        }

        /// <summary>
        /// 將時間文字轉換成時間結構
        /// </summary>
        /// <param name="ByText">時間文字</param>
        /// <param name="ByFormatType">時間格式型態</param>
        /// <param name="ByValue">時間結構</param>
        /// <returns>若時間文字依照指定的時間格式型態成功轉換成時間結構，則傳回 true，反之則傳回 false</returns>
        public static bool TryParse(string ByText, DateTimeFormatType ByFormatType, out DateTime ByValue)
        {
            if (ByFormatType == DateTimeFormatType.None)
            {
                throw new ArgumentException($"不可指定為 {ByFormatType}", nameof(ByFormatType));
            }

            // Format appends a weekday suffix that is not part of the attribute pattern for these
            // types, so their output could not be matched exactly and they are refused here.
            switch (ByFormatType)
            {
                case DateTimeFormatType.yycMMcddc:
                case DateTimeFormatType.yyValcMMcddc:
                case DateTimeFormatType.yyycMMcddc:
                case DateTimeFormatType.yyyValcMMcddc:
                case DateTimeFormatType.yyyycMMcddc:
                case DateTimeFormatType.yyyyValcMMcddc:
                case DateTimeFormatType.yycMMcdd:
                case DateTimeFormatType.yyValcMMcdd:
                case DateTimeFormatType.yyycMMcdd:
                case DateTimeFormatType.yyyValcMMcdd:
                case DateTimeFormatType.yyyycMMcdd:
                case DateTimeFormatType.yyyyValcMMcdd:
                    throw new ArgumentException($"不可指定為 {ByFormatType}", nameof(ByFormatType));
            }

            var Attribute = Enums.GetAttribute<DateTimeFormatAttribute>(ByFormatType);
            if (Attribute == null)
            {
                throw new ArgumentException($"{ByFormatType} 未指定DateTimeFormatAttribute", nameof(ByFormatType));
            }

            // AllowWhiteSpaces lets extra leading, trailing and inner spaces pass the exact match.
            // On failure the out value is DateTime.MinValue.
            if (DateTime.TryParseExact(ByText, Attribute.Format, Attribute.CultureInfo, DateTimeStyles.AllowWhiteSpaces, out DateTime Value))
            {
                ByValue = Value;
                return true;
            }
            else
            {
                ByValue = DateTime.MinValue;
                return false;
            }
        }

        /// <summary>
        /// 將時間文字轉換成時間結構
        /// </summary>
        /// <param name="ByText">時間文字</param>
        /// <param name="ByFormatType">時間格式型態</param>
        /// <returns>時間結構</returns>
        public static DateTime? Parse(string ByText, DateTimeFormatType ByFormatType)
        {
            // Only a parse failure turns into null. ArgumentException for None or an unsupported
            // format type still propagates from TryParse.
            if (TryParse(ByText, ByFormatType, out DateTime Value))
            {
                return Value;
            }

            return null;
        }

        public static bool TryParseTaiwanCalendarDate(string ByText, TaiwanCalendarDateTimeFormatType ByFormatType, out DateTime ByValue)
        {
            if (ByFormatType == TaiwanCalendarDateTimeFormatType.None)
            {
                throw new ArgumentException($"不可指定為 {ByFormatType}", nameof(ByFormatType));
            }

            var Attribute = Enums.GetAttribute<DateTimeFormatAttribute>(ByFormatType);
            if (Attribute == null)
            {
                throw new ArgumentException($"{ByFormatType} 未指定DateTimeFormatAttribute", nameof(ByFormatType));
            }

            if (DateTime.TryParseExact(ByText, Attribute.Format, Attribute.CultureInfo, DateTimeStyles.AllowWhiteSpaces, out DateTime Value))
            {
                // The parsed year is reduced by 1900, so 2024 becomes 124. A year below 1900, such
                // as a three-digit 113, gives a negative result and is kept unchanged.
                int ShiftedYear = Value.Year - 1900;
                if (ShiftedYear < 0)
                {
                    ShiftedYear = Value.Year;
                }

                int Month = Value.Month;
                int Day = Value.Day;
                // Checked before construction because the shifted year can differ in leap status.
                // For example, 2000-02-29 shifts to year 100, which is not a leap year, so the
                // method returns false instead of letting new DateTime throw.
                if (Day > DateTime.DaysInMonth(ShiftedYear, Month))
                {
                    ByValue = DateTime.MinValue;
                    return false;
                }

                ByValue = new DateTime(ShiftedYear, Month, Day);
                return true;
            }
            else
            {
                ByValue = DateTime.MinValue;
                return false;
            }
        }

        public static DateTime? ParseTaiwanCalendarDate(string ByText, TaiwanCalendarDateTimeFormatType ByFormatType)
        {
            // Returns null only when TryParseTaiwanCalendarDate reports failure. Its
            // ArgumentException cases are not caught here.
            if (TryParseTaiwanCalendarDate(ByText, ByFormatType, out DateTime Value))
            {
                return Value;
            }

            return null;
        }

        public static DateTime ToTaiwanCalendarDate(DateTime ByDateTime)
        {
            // TaiwanCalendar numbers years from 1912, so 2024-05-01 becomes 0113-05-01. Dates
            // before 1912 are outside its supported range and throw. The time of day is dropped.
            var Calendar = new TaiwanCalendar();
            int Year = Calendar.GetYear(ByDateTime);
            int Month = Calendar.GetMonth(ByDateTime);
            int Day = Calendar.GetDayOfMonth(ByDateTime);
            return new DateTime(Year, Month, Day);
        }

        public static DateTime FromTaiwanCalendarDate(DateTime ByDateTime)
        {
            // Inverse of ToTaiwanCalendarDate, so year 113 becomes 2024 with month and day
            // unchanged. The time of day is dropped.
            int Year = ByDateTime.Year + 1911;
            int Month = ByDateTime.Month;
            int Day = ByDateTime.Day;
            return new DateTime(Year, Month, Day);
        }

        public static DateTime ToTaiwanLunisolarCalendarDate(DateTime ByDateTime)
        {
            // In a lunar year with a leap month, GetMonth counts that month, so the result can
            // reach 13. A date in a thirteenth month makes the DateTime constructor below throw
            // ArgumentOutOfRangeException.
            var Calendar = new TaiwanLunisolarCalendar();
            int Year = Calendar.GetYear(ByDateTime);
            int Month = Calendar.GetMonth(ByDateTime);
            int Day = Calendar.GetDayOfMonth(ByDateTime);
            return new DateTime(Year, Month, Day);
        }
    }
}
