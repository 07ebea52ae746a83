/*
 * Checks the app's own date forms against one fixed sample moment, with the month, day, hour and
 * minute written with leading zeros.
 */
using System;
using DralaTix;
using Xunit;

namespace HealthSteward.Tests.Utilities
{
    public class AppDateFormTests
    {
        private static readonly DateTime Friday = new DateTime(2024, 3, 8, 14, 5, 9);

        [Fact]
        public void AppFormsWriteTheirPartsInTheOrderTheirNamesGive()
        {
            Assert.Equal("03月08日 14:05", DateTimes.Format(Friday, DateTimeFormatType.Chinese_MDHM));
            Assert.Equal("03/2024", DateTimes.Format(Friday, DateTimeFormatType.MonthAndYear));
            Assert.Equal("03/08/2024 14:05:09", DateTimes.Format(Friday, DateTimeFormatType.TW_MMddYYYYHHmmss));
            // With no form type given, Format writes the year first and then the time in 24-hour
            // form with seconds.
            Assert.Equal("2024/03/08 14:05:09", DateTimes.Format(Friday));
        }

        [Fact]
        public void MonthDateWeekAppendsTheShortWeekday()
        {
            // The weekday is the one-character Chinese weekday in brackets, added after the month
            // and day.
            Assert.Equal("03/08(五)", DateTimes.Format(Friday, DateTimeFormatType.MonthDateWeek));
            Assert.Equal("03/08", DateTimes.Format(Friday, DateTimeFormatType.MonthDay));
        }
    }
}
