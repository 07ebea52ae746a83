/*
 * Checks that a property value, either a DateTime or text in the pattern tied to _Format, lies
 * within an inclusive range from _Minimum to _Maximum. The pattern comes from the
 * DateTimeFormatAttribute on the DateTimeFormatType value, and the same _Format prints both bounds
 * in the failure message.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace DralaTix.Validation
{
    /// <summary>
    /// 日期時間範圍驗證屬性
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class DateTimeRangeValidationAttribute : ValidationAttributeBase
    {
        #region 欄位
        private DateTimeFormatType _Format;

        private DateTime _Minimum;
        private DateTime _Maximum;
        #endregion

        #region 方法
        /// <summary>
        /// 初始化日期時間範圍驗證屬性
        /// </summary>
        /// <param name="ByFormat">日期時間格式</param>
        /// <param name="ByMinimum">下限</param>
        /// <param name="ByMaximum">上限</param>
        public DateTimeRangeValidationAttribute(DateTimeFormatType ByFormat, DateTime ByMinimum, DateTime ByMaximum)
        {
            _Format = ByFormat;

            _Minimum = ByMinimum;
            _Maximum = ByMaximum;
        }

        /// <summary>
        /// 驗證
        /// </summary>
        /// <param name="ByContext">驗證內容</param>
        /// <param name="ByFailureMessages">驗證失敗時附加的失敗訊息</param>
        /// <param name="AppendFailureMessage">是否必須添加失敗訊息字串至泛型列表中</param>
        /// <returns>驗證結果</returns>
        protected override Boolean Validate(ValidationContext ByContext, IList<String> ByFailureMessages, Boolean AppendFailureMessage)
        {
            // A null value passes without any format check.
            if(ByContext.Value == null)
            {
                return true;
            }

            // The format is checked only once a value is present. None, or a value without a
            // DateTimeFormatAttribute, throws InvalidOperationException instead of failing
            // validation.
            if (_Format == DateTimeFormatType.None)
            {
                throw new InvalidOperationException("無效的轉換格式");
            }

            DateTimeFormatAttribute DateTimeFormat = Enums.GetAttribute<DateTimeFormatAttribute>(_Format);

            if (DateTimeFormat == null)
            {
                throw new InvalidOperationException("無效的轉換格式");
            }

            DateTime ParseResult;

            if (ByContext.Value is DateTime)
            {
                ParseResult = (DateTime)ByContext.Value;
            }
            else
            {
                // 嘗試解析為日期時間格式
                String Text = ByContext.Value.ToString();

                // The text must match the attribute's exact pattern under the invariant culture,
                // and AllowWhiteSpaces lets leading, trailing and inner extra spaces through. Text
                // that does not match throws ArgumentException rather than returning false.
                Boolean IsValid = DateTime.TryParseExact(Text, DateTimeFormat.Format, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out ParseResult);

                if (IsValid == false)
                {
                    throw new ArgumentException("屬性值非日期時間格式");
                }
            }

            // Both bounds are inclusive and compared as full DateTime values. With a maximum at
            // midnight of a date, a DateTime at 10:00 on that same date is out of range.
            if (ParseResult < _Minimum || ParseResult > _Maximum)
            {
                if (AppendFailureMessage)
                {
                    String MinimumString = FormatDateTime(_Minimum);
                    String MaximumString = FormatDateTime(_Maximum);

                    ByFailureMessages.Add(FormatErrorMessage(ByContext, "{0} 範圍必須在 " + MinimumString + " 與 " + MaximumString + " 之間"));
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// 格式化日期時間
        /// </summary>
        /// <param name="ByDateTime">日期時間</param>
        /// <returns>日期時間字串</returns>
        private String FormatDateTime(DateTime ByDateTime)
        {
            String DateTimeString = DateTimes.Format(ByDateTime, _Format);
            return DateTimeString;
        }
        #endregion
    }
}
