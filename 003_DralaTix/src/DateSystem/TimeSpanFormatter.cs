/*
 * Turns a TimeSpanPattern into a TimeSpan custom format string and uses it to format and parse
 * values. The constructor subscribes to the pattern's order, separator and specifier events, so
 * the cached FormatString and the DateTimeFormatInfo's FullDateTimePattern are rebuilt after every
 * change. Format and Parse build the format string again on each call from the pattern's current
 * state instead of reading the cache.
 */
using System;
using System.Globalization;
using System.Text;
using OrderChangedEventArgs = DralaTix.DateSystem.PatternOrderChangedEventArgs;
using SpecifierChangedEventArgs = DralaTix.DateSystem.PatternSpecifierChangedEventArgs<object>;

namespace DralaTix.DateSystem
{
    /// <summary>
    /// 時間範圍格式化器
    /// </summary>
    public sealed class TimeSpanFormatter
    {
        #region 成員
        /// <summary>
        /// The same pattern object the caller passed in; changes made through it elsewhere reach
        /// this formatter through its events.
        /// </summary>
        TimeSpanPattern _TimeSpanPattern;
        /// <summary>
        /// 格式化字串
        /// </summary>
        string _FormatString;
        DateTimeFormatInfo _DateFormatter;
        #endregion

        #region 建構子
        /// <summary>
        /// 建構子
        /// </summary>
        public TimeSpanFormatter(TimeSpanPattern ByPattern)
        {
            // Runs first so _DateFormatter exists before the pattern string is assigned to it
            // below.
            Initialize();
            _TimeSpanPattern = ByPattern;
            _TimeSpanPattern.OrderChanged += new OrderChangedEventHandler(OnOrderChanged);
            _TimeSpanPattern.SeparatorChanged += new SeparatorChangedEventHandler(OnSeparatorChanged);
            _TimeSpanPattern.SpecifierChanged += new SpecifierChangedEventHandler(OnSpecifierChanged);

            // Built once here; afterwards only the three change handlers refresh it.
            _FormatString = GetFormatString();
            _DateFormatter.FullDateTimePattern = _FormatString;
        }
        #endregion

        #region 方法
        void Initialize()
        {
            _DateFormatter = new DateTimeFormatInfo();
        }
        /// <summary>
        /// All three handlers perform the same full rebuild; the details in the event arguments are
        /// not used.
        /// </summary>
        private void OnSeparatorChanged(Object Sender, SeparatorChangedEventArgs e)
        {
            _FormatString = GetFormatString();
            _DateFormatter.FullDateTimePattern = _FormatString;
        }
        private void OnSpecifierChanged(Object Sender, SpecifierChangedEventArgs e)
        {
            _FormatString = GetFormatString();
            _DateFormatter.FullDateTimePattern = _FormatString;
        }
        private void OnOrderChanged(Object Sender, OrderChangedEventArgs e)
        {
            _FormatString = GetFormatString();
            _DateFormatter.FullDateTimePattern = _FormatString;
        }
        /// <summary>
        /// 產生 TimeSpan 格式化字串
        /// </summary>
        string GetFormatString()
        {
            StringBuilder FormatBuilder = new StringBuilder();
            // Only parts whose specifier is not None appear, in their current order, so a disabled
            // part contributes neither specifier nor separator.
            DateTimePartialContent[] ContentList = _TimeSpanPattern.GetEffectiveContentList();
            int max = ContentList.Length - 1;
            for (int i = 0; i <= max; i++)
            {
                switch (ContentList[i])
                {
                    case DateTimePartialContent.Hour:
                        // This check repeats the filter already applied by
                        // GetEffectiveContentList.
                        if (_TimeSpanPattern.HourPattern.Specifier != HourSpecifier.None)
                            FormatBuilder.Append(_TimeSpanPattern.HourPattern.SpecifierString);
                        // The separator follows every part except the last enabled one and is
                        // appended as given, without escaping; a null separator appends nothing.
                        // With Hour as hh and separator "-" followed by Second as s, the result is
                        // "hh-%s".
                        if (i != max)
                            FormatBuilder.Append(_TimeSpanPattern.HourPattern.Separator);
                        break;
                    case DateTimePartialContent.Minute:
                        if (_TimeSpanPattern.MinutePattern.Specifier != MinuteSpecifier.None)
                            FormatBuilder.Append(_TimeSpanPattern.MinutePattern.SpecifierString);
                        if (i != max)
                            FormatBuilder.Append(_TimeSpanPattern.MinutePattern.Separator);
                        break;
                    case DateTimePartialContent.Second:
                        if (_TimeSpanPattern.SecondPattern.Specifier != SecondSpecifier.None)
                            FormatBuilder.Append(_TimeSpanPattern.SecondPattern.SpecifierString);
                        if (i != max)
                            FormatBuilder.Append(_TimeSpanPattern.SecondPattern.Separator);
                        break;
                    case DateTimePartialContent.Millisecond:
                        if (_TimeSpanPattern.MillisecondPattern.Specifier != MillisecondSpecifier.None)
                            FormatBuilder.Append(_TimeSpanPattern.MillisecondPattern.SpecifierString);
                        if (i != max)
                            FormatBuilder.Append(_TimeSpanPattern.MillisecondPattern.Separator);
                        break;
                }
            }
            // When every specifier is None, the result is an empty string.
            return FormatBuilder.ToString();
        }
        /// <summary>
        /// 將指定的 TimeSpan 的值，依照 <see cref="FormatString"/> 格式化成為字串
        /// </summary>
        public string Format(TimeSpan ByExpression)
        {
            string FormatString = GetFormatString();
            string Result;
            try
            {
                // An empty format string makes TimeSpan.ToString use the constant ("c") format; a
                // format it rejects throws, and that exception is wrapped below.
                Result = Convert.ToString(ByExpression.ToString(FormatString));
            }
            catch (Exception Ex)
            {
                string Message = null;
                Message = "無法將參數 ByExpression ，依 '" + FormatString + "' 的方式格式化為字串";
                // The original exception is kept as the inner exception, and the message names the
                // format string that failed.
                InvalidOperationException e = new InvalidOperationException(Message, Ex);
                throw e;
            }
            return Result;
        }
        /// <summary>
        /// 將指定的字串作為 <see cref="FormatString"/> 的格式化字元來解釋，並轉換成 TimeSpan
        /// </summary>
        public TimeSpan Parse(string ByExpression)
        {
            string FormatString = GetFormatString();
            // Parsing is handed to Texts.ToTimeSpan with a format rebuilt from the pattern's
            // current state.
            return Texts.ToTimeSpan(ByExpression, FormatString);
        }
        #endregion

        #region 屬性
        /// <summary>
        /// 取得原型
        /// </summary>
        public TimeSpanPattern TimeSpanPattern
        {
            get { return _TimeSpanPattern; }
        }
        /// <summary>
        /// 取得格式化字串
        /// </summary>
        public string FormatString
        {
            // The string cached at construction or at the last pattern event.
            get { return _FormatString; }
        }
        #endregion
    }
}
