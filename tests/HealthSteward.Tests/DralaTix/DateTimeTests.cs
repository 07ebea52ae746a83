/*
 * Tests cover DateTimes formatting and parsing by form type, Republic-era calendar conversions,
 * and DateTimeFormatter built from a DateTimePattern whose parts can be reordered. All of them use
 * one fixed Friday. Each part of a pattern has a specifier, a separator written after it, and an
 * order, and the formatter reads the pattern it was given each time it is used.
 */
using System;
using DralaTix;
using DralaTix.DateSystem;
using Xunit;

namespace HealthSteward.Tests.Utilities
{
    public class DateTimeTests
    {
        private static readonly DateTime Friday = new DateTime(2024, 3, 8, 14, 5, 9);

        [Fact]
        public void FormatAndParseByFormatType()
        {
            Assert.Equal("2024/03/08", DateTimes.Format(Friday, DateTimeFormatType.YYYYMMDD2));
            Assert.Equal(new DateTime(2024, 3, 8, 14, 5, 0), DateTimes.Parse("2024/03/08 14:05:00", DateTimeFormatType.YYYYMMDDHH24MISS2));
            // A string whose separators do not match the form gives null rather than an exception.
            Assert.Null(DateTimes.Parse("2024-03-08", DateTimeFormatType.YYYYMMDD2));
            Assert.Equal("週五", DateTimes.WeekFormat(Friday, WeekFormatType.Medium));
        }

        [Fact]
        public void TaiwanCalendarForms()
        {
            // Republic-era forms subtract 1911 from the year, so the sample's year is written as
            // 113.
            Assert.Equal("民國113年03月08日(五)", DateTimes.Format(Friday, DateTimeFormatType.yyyValcMMcddc));
            Assert.Equal("113年03月08(星期五)", DateTimes.Format(Friday, DateTimeFormatType.yycMMcdd));
            Assert.Equal("西元2024年03月08日(五)", DateTimes.Format(Friday, DateTimeFormatType.yyyyValcMMcddc));
            // The converted value is a DateTime whose Year field holds the Republic-era year.
            // FromTaiwanCalendarDate turns it back.
            Assert.Equal(new DateTime(113, 3, 8), DateTimes.ToTaiwanCalendarDate(Friday));
            Assert.Equal(Friday.Date, DateTimes.FromTaiwanCalendarDate(DateTimes.ParseTaiwanCalendarDate("113/03/08", TaiwanCalendarDateTimeFormatType.yyyMMDD2).Value));
            // The two-digit year 13 is read back as year 113.
            Assert.Equal(new DateTime(113, 3, 8), DateTimes.ParseTaiwanCalendarDate("13-03-08", TaiwanCalendarDateTimeFormatType.yyMMDD3));
        }

        [Fact]
        public void WeekdayFormatsCannotParseAndNoneIsRefused()
        {
            // Forms that include a weekday can be written but not parsed. Parsing one throws.
            Assert.Throws<ArgumentException>(() => DateTimes.Parse("2024年03月08日", DateTimeFormatType.yyyycMMcddc));
            Assert.Throws<ArgumentException>(() => DateTimes.Format(Friday, DateTimeFormatType.None));
            Assert.Throws<ArgumentException>(() => DateTimes.WeekFormat(Friday, WeekFormatType.None));
        }

        [Fact]
        public void FormatAndParseByPattern()
        {
            Assert.Equal("2024/03/08 14:05:09", Formatters.DateTimeFormatter.Format(Friday));

            var pattern = new DateTimePattern();
            pattern.YearPattern.Specifier = YearSpecifier.yyyy;
            pattern.YearPattern.Separator = "-";
            pattern.MonthPattern.Specifier = MonthSpecifier.M;
            pattern.MonthPattern.Separator = "-";
            pattern.DayPattern.Specifier = DaySpecifier.dd;
            var formatter = new DateTimeFormatter(pattern);
            Assert.Equal("2024-3-08", formatter.Format(Friday));
            // The pattern parses its own output back. Only the date parts are set, so the time is
            // midnight.
            Assert.Equal(Friday.Date, formatter.Parse("2024-3-08"));

            // Day moves to the front: the year takes its old place.
            pattern.DayPattern.Order = 0;
            // The last part's separator is not written, so the year's "-" disappears once the year
            // moves to the end.
            pattern.DayPattern.Separator = "/";
            Assert.Equal("08/3-2024", formatter.Format(Friday));
        }

        [Fact]
        public void MinuteMovesLikeTheOtherParts()
        {
            var pattern = new DateTimePattern();
            pattern.HourPattern.Specifier = HourSpecifier.HH24Hours;
            pattern.MinutePattern.Specifier = MinuteSpecifier.mm;
            pattern.MinutePattern.Separator = ":";
            var formatter = new DateTimeFormatter(pattern);

            // Giving the minute the hour's order swaps the two parts. The change is made after the
            // formatter was built, and the formatter still sees it.
            pattern.MinutePattern.Order = pattern.HourPattern.Order;
            Assert.Equal("mm:HH", formatter.FormatString);
            // The sample's minute, 05, comes before its hour, 14, with the minute's own separator
            // between them.
            Assert.Equal("05:14", formatter.Format(Friday));
        }

        [Fact]
        public void TimeSpanPatternFormats()
        {
            // Each part is zero-padded to two digits.
            Assert.Equal("02:05:09", Formatters.TimeSpanFormatter.Format(new TimeSpan(2, 5, 9)));
        }

        [Fact]
        public void OrderOutsideThePartsIsRefused()
        {
            var pattern = new DateTimePattern();
            // An order past the last part throws as soon as it is set, not later when the pattern
            // is used.
            Assert.Throws<InvalidOperationException>(() => pattern.MonthPattern.Order = 9);
        }
    }
}
