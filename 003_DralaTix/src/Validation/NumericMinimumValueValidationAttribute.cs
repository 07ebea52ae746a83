/*
 * Validates that a property value parses as a double no lower than a minimum. It reuses the range
 * attribute's stored bounds, with the upper bound fixed at double.MaxValue. Its Validate replaces
 * the inherited range check rather than calling it, so null and unparsable values each fail here
 * with their own message.
 */
using System;
using System.Collections.Generic;

namespace DralaTix.Validation
{
    /// <summary>
    /// 數值最小值驗證
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class NumericMinimumValueValidationAttribute : NumericRangeValidationAttribute
    {
        /// <summary>
        /// 建構
        /// </summary>
        /// <param name="ByMinimum">最小值</param>
        public NumericMinimumValueValidationAttribute(double ByMinimum) : base(ByMinimum, double.MaxValue)
        {

        }

        /// <summary>
        /// 驗證
        /// </summary>
        /// <param name="ByContext">驗證上下文</param>
        /// <param name="ByFailureMessages">失敗訊息</param>
        /// <param name="AppendFailureMessage">是否增加至失敗訊息</param>
        /// <returns>驗證是否成功</returns>
        protected override bool Validate(ValidationContext ByContext, IList<string> ByFailureMessages, bool AppendFailureMessage)
        {
            // A null value fails with the same not-a-number message used for unparsable text.
            if (ByContext.Value == null)
            {
                if (AppendFailureMessage)
                {
                    ByFailureMessages.Add(FormatErrorMessage(ByContext, "{0} 不是有效的數值"));
                }
                return false;
            }
            string Text = ByContext.Value.ToString();
            double Numeric = 0;
            // The value is parsed from its ToString text with the current culture's number format,
            // so text such as "abc" fails here.
            if (!double.TryParse(Text, out Numeric))
            {
                if (AppendFailureMessage)
                {
                    ByFailureMessages.Add(FormatErrorMessage(ByContext, "{0} 不是有效的數值"));
                }
                return false;
            }
            // Only values strictly below Minimum fail: with Minimum 5, the value 5 passes and 4.9
            // fails.
            if (Numeric < Minimum)
            {
                if (AppendFailureMessage)
                {
                    ByFailureMessages.Add(FormatErrorMessage(ByContext, $"{{0}} 必須大於 {Minimum} "));
                }
                return false;
            }
            return true;
        }
    }
}
