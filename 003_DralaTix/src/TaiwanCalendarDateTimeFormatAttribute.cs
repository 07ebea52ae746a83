using System;
using System.Globalization;

namespace DralaTix
{
    /// <summary>
    /// A DateTimeFormatAttribute whose format runs under the Taiwan calendar, so the year of a
    /// Gregorian date is written as the Minguo year: 2024 gives 113.
    /// </summary>
    internal sealed class TaiwanCalendarDateTimeFormatAttribute : DateTimeFormatAttribute
    {
        public TaiwanCalendarDateTimeFormatAttribute(String ByFormat)
            : base(ByFormat, CreateCultureInfo())
        {
        }

        private static CultureInfo CreateCultureInfo()
        {
            CultureInfo Culture = new CultureInfo("zh-TW");
            Culture.DateTimeFormat.Calendar = new TaiwanCalendar();
            return Culture;
        }
    }
}
