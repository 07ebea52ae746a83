/*
 * Builds a .NET custom date/time format string from a DateTimePattern, then uses it to format
 * DateTime values and to parse text. The constructor subscribes to the pattern's order, separator
 * and specifier change events. Each handler rebuilds the string and stores it both in the cached
 * FormatString and in the FullDateTimePattern of a private DateTimeFormatInfo. Format and Parse do
 * not read that cache; they call GetFormatString again on every call. GetFormatString walks the
 * pattern's effective content list in order, appending each part's specifier and then its
 * separator.
 */
using System;
using System.Linq;
using System.Text;
using System.Globalization;
using OrderChangedEventArgs = DralaTix.DateSystem.PatternOrderChangedEventArgs;
using SpecifierChangedEventArgs = DralaTix.DateSystem.PatternSpecifierChangedEventArgs<object>;
using DateTimeYearSpecifier = DralaTix.DateSystem.YearSpecifier;
using DateTimeMonthSpecifier = DralaTix.DateSystem.MonthSpecifier;
using DateTimeDaySpecifier = DralaTix.DateSystem.DaySpecifier;
using DateTimeMeridiemSpecifier = DralaTix.DateSystem.MeridiemOfDaySpecifier;
using DateTimeMinuteSpecifier = DralaTix.DateSystem.MinuteSpecifier;
using DateTimeSecondSpecifier = DralaTix.DateSystem.SecondSpecifier;
using DateTimeMillisecondSpecifier = DralaTix.DateSystem.MillisecondSpecifier;


namespace DralaTix.DateSystem
{
    public sealed class DateTimeFormatter
    {
        #region 輔助欄位
        /// <summary>
        /// The formatter subscribes to this pattern's events, so the pattern's delegates keep a
        /// reference to this formatter for as long as the pattern is reachable.
        /// </summary>
        private DateTimePattern _DateTimePattern = null;
        /// <summary>
        /// Holds the string built by the constructor or by the most recent change handler;
        /// FormatString exposes it.
        /// </summary>
        private string _FormatString = null;
        /// <summary>
        /// Its FullDateTimePattern is kept equal to _FormatString every time _FormatString is
        /// rebuilt.
        /// </summary>
        private DateTimeFormatInfo _DateFormatter = null;
        #endregion

        #region 建構函式
        public DateTimeFormatter(DateTimePattern ByPattern)
        {
            this.Initialize();

            this._DateTimePattern = ByPattern;
            // A null ByPattern fails here with NullReferenceException, before any event is wired.
            this._DateTimePattern.OrderChanged += new OrderChangedEventHandler(this.OnOrderChanged);
            this._DateTimePattern.SeparatorChanged += new SeparatorChangedEventHandler(this.OnSeparatorChanged);
            this._DateTimePattern.SpecifierChanged += new SpecifierChangedEventHandler(this.OnSpecifierChanged);

            // Builds the string once at construction, so FormatString is non-null even if the
            // pattern never raises a change event.
            this._FormatString = GetFormatString();
            this._DateFormatter.FullDateTimePattern = this._FormatString;
        }
        #endregion

        #region 輔助函式
        private void Initialize()
        {
            this._DateFormatter = new DateTimeFormatInfo();
        }
        /// <summary>
        /// All three change handlers do the same work: each rebuilds the whole string from the
        /// pattern's current state, whatever the event arguments say.
        /// </summary>
        private void OnSeparatorChanged(object Sender, SeparatorChangedEventArgs e)
        {
            this._FormatString = GetFormatString();
            this._DateFormatter.FullDateTimePattern = this._FormatString;
        }
        /// <summary>
        /// A specifier change can alter which parts emit text, for example a part switched to None.
        /// </summary>
        private void OnSpecifierChanged(object Sender, SpecifierChangedEventArgs e)
        {
            this._FormatString = GetFormatString();
            this._DateFormatter.FullDateTimePattern = this._FormatString;
        }
        /// <summary>
        /// An order change alters the sequence GetFormatString walks, and so also which part counts
        /// as last.
        /// </summary>
        private void OnOrderChanged(object Sender, OrderChangedEventArgs e)
        {
            this._FormatString = GetFormatString();
            this._DateFormatter.FullDateTimePattern = this._FormatString;
        }
        /// <summary>
        /// Concatenates the parts in list order. Example: the list is Year, Month, Day with
        /// specifier strings "yyyy", "MM", "dd" and separators "/", "/", "-". That gives
        /// "yyyy/MM/dd"; the Day separator is dropped because Day is the last entry.
        /// </summary>
        private string GetFormatString()
        {
            var format_string = new StringBuilder();
            var list = this._DateTimePattern.GetEffectiveContentList();

            // For an empty list lastIndex is -1, the loop never runs, and the result is an empty
            // string.
            int lastIndex = list.Length - 1;
            for (int i = 0, upperIndex = lastIndex; i <= upperIndex; i++) {
                var text = list[i];

                // There is no default branch, so a content value not listed here adds neither text
                // nor a separator.
                switch (text) {
                    case DateTimePartialContent.Year:
                        // A None specifier suppresses only the specifier text; the separator is
                        // still added. Example: Year None with separator "-", followed by Month
                        // "MM", yields "-MM".
                        if (_DateTimePattern.YearPattern.Specifier != DateTimeYearSpecifier.None) {
                            format_string.Append(_DateTimePattern.YearPattern.SpecifierString);
                        }
                        // Separators go after every part except the one at the last index, so the
                        // string never ends with a separator.
                        if (i != lastIndex) {
                            format_string.Append(this._DateTimePattern.YearPattern.Separator);
                        }
                        break;
                    case DateTimePartialContent.Month:
                        if (_DateTimePattern.MonthPattern.Specifier != DateTimeMonthSpecifier.None) {
                            format_string.Append(this._DateTimePattern.MonthPattern.SpecifierString);
                        }
                        if (i != lastIndex) {
                            format_string.Append(this._DateTimePattern.MonthPattern.Separator);
                        }
                        break;
                    case DateTimePartialContent.Day:
                        if (_DateTimePattern.DayPattern.Specifier != DateTimeDaySpecifier.None) {
                            format_string.Append(this._DateTimePattern.DayPattern.SpecifierString);
                        }
                        if (i != lastIndex) {
                            format_string.Append(this._DateTimePattern.DayPattern.Separator);
                        }
                        break;
                    case DateTimePartialContent.MeridiemOfDay:
                        if (_DateTimePattern.MeridiemOfDayPattern.Specifier != DateTimeMeridiemSpecifier.None) {
                            // AM/PM text is written only when the hour uses one of the two 12-hour
                            // specifiers. With a 24-hour or None hour it is skipped, but its
                            // separator is still appended.
                            if (_DateTimePattern.HourPattern.Specifier == HourSpecifier.h12Hours || _DateTimePattern.HourPattern.Specifier == HourSpecifier.hh12Hours) {
                                format_string.Append(this._DateTimePattern.MeridiemOfDayPattern.SpecifierString);
                            }
                        }
                        if (i != lastIndex) {
                            format_string.Append(this._DateTimePattern.MeridiemOfDayPattern.Separator);
                        }
                        break;
                    case DateTimePartialContent.Hour:
                        if (_DateTimePattern.HourPattern.Specifier != HourSpecifier.None) {
                            format_string.Append(this._DateTimePattern.HourPattern.SpecifierString);
                        }
                        if (i != lastIndex) {
                            format_string.Append(this._DateTimePattern.HourPattern.Separator);
                        }
                        break;
                    case DateTimePartialContent.Minute:
                        if (_DateTimePattern.MinutePattern.Specifier != DateTimeMinuteSpecifier.None) {
                            format_string.Append(this._DateTimePattern.MinutePattern.SpecifierString);
                        }
                        if (i != lastIndex) {
                            format_string.Append(this._DateTimePattern.MinutePattern.Separator);
                        }                        
                        break;
                    case DateTimePartialContent.Second:
                        if (_DateTimePattern.SecondPattern.Specifier != DateTimeSecondSpecifier.None) {
                            format_string.Append(this._DateTimePattern.SecondPattern.SpecifierString);
                        }
                        if (i != lastIndex) {
                            format_string.Append(this._DateTimePattern.SecondPattern.Separator);
                        }                        
                        break;
                    case DateTimePartialContent.Millisecond:
                        if (_DateTimePattern.MillisecondPattern.Specifier != DateTimeMillisecondSpecifier.None) {
                            format_string.Append(this._DateTimePattern.MillisecondPattern.SpecifierString);
                        }
                        if (i != lastIndex) {
                            format_string.Append(this._DateTimePattern.MillisecondPattern.Separator);
                        }
                        break;
                    case DateTimePartialContent.DayOfWeek:
                        if (_DateTimePattern.DayOfWeekPattern.Specifier != DayOfWeekSpecifier.None) {
                            format_string.Append(this._DateTimePattern.DayOfWeekPattern.SpecifierString);
                        }
                        if (i != lastIndex) {
                            format_string.Append(this._DateTimePattern.DayOfWeekPattern.Separator);
                        }
                        break;
                }
            }
            // An empty string results when the list is empty or when every part is None and the
            // separators are empty.
            return format_string.ToString();
        }
        /// <summary>
        /// Formats with a freshly built string through DateTime.ToString, which uses the current
        /// culture.
        /// </summary>
        public string Format(DateTime ByExpression)
        {
            var format_string = GetFormatString();
            string result;
            // ToString throws FormatException for an invalid custom pattern.
            try {
                result = ByExpression.ToString(format_string);
            } catch (Exception error) {
                string errorText = null;
                errorText = "無法將參數 ByExpression ，依 '" + format_string + "' 的方式格式化為字串";
                // The failing pattern goes into the message and the original exception is kept as
                // InnerException, so callers catch InvalidOperationException instead.
                var handled = new InvalidOperationException(errorText, error);
                throw handled;
            }
            return result;
        }
        /// <summary>
        /// Builds the same string Format would use and passes it with the text to Texts.ToDateTime.
        /// Behaviour on text that does not match is whatever that method does.
        /// </summary>
        public DateTime Parse(string ByExpression)
        {
            var format_string = GetFormatString();
            return Texts.ToDateTime(ByExpression, format_string);
        }
        #endregion

        #region 輔助屬性

        public DateTimePattern DateTimePattern {
            get {
                return _DateTimePattern;
            }
        }
        /// <summary>
        /// Reads the cached string from the last rebuild, not a freshly computed one.
        /// </summary>
        public string FormatString {
            get {
                return _FormatString;
            }
        }
        #endregion


    }
}
