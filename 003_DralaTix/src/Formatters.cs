/*
 * Holds four shared formatter instances that the static constructor builds once from part-by-part
 * patterns: date with time, date alone, time alone, and a TimeSpan pattern. Each pattern sets a
 * specifier and a separator for the parts it uses, and parts it leaves alone keep whatever a new
 * pattern object has. The private constructor stops the class from being instantiated, and every
 * caller reads the same instances through the static properties.
 */
using DralaTix.DateSystem;

namespace DralaTix
{
    public sealed class Formatters
    {
        // 靜態欄位
        private static DateTimeFormatter _DateTimeFormatter;
        private static DateTimeFormatter _DateFormatter;
        private static DateTimeFormatter _TimeFormatter;
        private static TimeSpanFormatter _TimeSpanFormatter;

        private Formatters() { }

        /// <summary>
        /// Runs before the first use of any static member, so the properties return the instances
        /// that Initialize built.
        /// </summary>
        static Formatters()
        {
            _DateTimeFormatter = null;
            _DateFormatter = null;
            _TimeFormatter = null;
            _TimeSpanFormatter = null;
            Initialize();
        }

        private static void Initialize()
        {
            // Year, month and day are separated by "/", a space comes before the hour, ":" goes
            // between hour, minute and second, and the seconds have an empty separator.
            DateTimePattern dateTimePattern = new DateTimePattern();
            dateTimePattern.YearPattern.Specifier = YearSpecifier.yyyy;
            dateTimePattern.YearPattern.Separator = "/";
            dateTimePattern.MonthPattern.Specifier = MonthSpecifier.MM;
            dateTimePattern.MonthPattern.Separator = "/";
            dateTimePattern.DayPattern.Specifier = DaySpecifier.dd;
            dateTimePattern.DayPattern.Separator = " ";
            dateTimePattern.HourPattern.Specifier = HourSpecifier.HH24Hours;
            dateTimePattern.HourPattern.Separator = ":";
            dateTimePattern.MinutePattern.Specifier = MinuteSpecifier.mm;
            dateTimePattern.MinutePattern.Separator = ":";
            dateTimePattern.SecondPattern.Specifier = SecondSpecifier.ss;
            dateTimePattern.SecondPattern.Separator = "";
            _DateTimeFormatter = new DateTimeFormatter(dateTimePattern);

            // The date pattern sets only the year, month and day parts, with the same specifiers
            // and separators as the combined pattern.
            DateTimePattern datePattern = new DateTimePattern();
            datePattern.YearPattern.Specifier = YearSpecifier.yyyy;
            datePattern.YearPattern.Separator = "/";
            datePattern.MonthPattern.Specifier = MonthSpecifier.MM;
            datePattern.MonthPattern.Separator = "/";
            datePattern.DayPattern.Specifier = DaySpecifier.dd;
            datePattern.DayPattern.Separator = " ";
            _DateFormatter = new DateTimeFormatter(datePattern);

            // Hour, minute and second use the same specifiers as the combined pattern, but the
            // seconds have a space after them instead of an empty separator.
            DateTimePattern timePattern = new DateTimePattern();
            timePattern.HourPattern.Specifier = HourSpecifier.HH24Hours;
            timePattern.HourPattern.Separator = ":";
            timePattern.MinutePattern.Specifier = MinuteSpecifier.mm;
            timePattern.MinutePattern.Separator = ":";
            timePattern.SecondPattern.Specifier = SecondSpecifier.ss;
            timePattern.SecondPattern.Separator = " ";
            _TimeFormatter = new DateTimeFormatter(timePattern);

            TimeSpanPattern timeSpanPattern = new TimeSpanPattern();
            timeSpanPattern.HourPattern.Specifier = HourSpecifier.hh12Hours;
            // These separators hold a backslash before the colon. .NET custom TimeSpan format
            // strings need literal characters escaped this way, while the DateTime patterns above
            // use a bare colon.
            timeSpanPattern.HourPattern.Separator = "\\:";
            timeSpanPattern.MinutePattern.Specifier = MinuteSpecifier.mm;
            timeSpanPattern.MinutePattern.Separator = "\\:";
            timeSpanPattern.SecondPattern.Specifier = SecondSpecifier.ss;
            timeSpanPattern.SecondPattern.Separator = " ";
            _TimeSpanFormatter = new TimeSpanFormatter(timeSpanPattern);
        }

        /// <summary>
        /// 日期+时间的格式化器
        /// </summary>
        public static DateTimeFormatter DateTimeFormatter { get { return _DateTimeFormatter; } }

        /// <summary>
        /// 日期的格式化器
        /// </summary>
        public static DateTimeFormatter DateFormatter { get { return _DateFormatter; } }

        /// <summary>
        /// 时间的格式化器
        /// </summary>
        public static DateTimeFormatter TimeFormatter { get { return _TimeFormatter; } }

        /// <summary>
        /// TimeSpan的格式化器
        /// </summary>
        public static TimeSpanFormatter TimeSpanFormatter { get { return _TimeSpanFormatter; } }
    }
}
