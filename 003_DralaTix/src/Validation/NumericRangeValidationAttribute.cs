/*
 * Checks that a property value parses as a double inside an inclusive range set at construction.
 * The inherited numeric check runs first, then a null value passes, then the parsed value is
 * compared with both bounds. The minimum-value attribute reuses these bounds and the Minimum
 * property but supplies its own Validate.
 */
using System;
using System.Collections.Generic;

namespace DralaTix.Validation
{
    /// <summary>
    /// 數值範圍驗證
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class NumericRangeValidationAttribute : IsNumericValidationAttribute
    {
        /// <summary>
        /// The bounds are set once by the constructor and are not compared with each other there.
        /// </summary>
        private double _Minimum;
        private double _Maximum;

        /// <summary>
        /// 最小值
        /// </summary>
        public double Minimum { get { return this._Minimum; } }

        /// <summary>
        /// 最大值
        /// </summary>
        public double Maximum { get { return this._Maximum; } }

        /// <summary>
        /// 建構式
        /// </summary>
        /// <param name="ByMinimum">最小值</param>
        /// <param name="ByMaximum">最大值</param>
        public NumericRangeValidationAttribute(double ByMinimum, double ByMaximum)
        {
            this._Minimum = ByMinimum;
            this._Maximum = ByMaximum;
        }


        /// <summary>
        /// 驗證數值範圍
        /// </summary>
        /// <param name="ByContext">驗證上下文</param>
        /// <param name="ByFailureMessages">失敗訊息</param>
        /// <param name="AppendFailureMessage">增加失敗訊息</param>
        /// <returns>驗證是否成功</returns>
        protected override bool Validate(ValidationContext ByContext, IList<string> ByFailureMessages, bool AppendFailureMessage)
        {
            bool Result = base.Validate(ByContext, ByFailureMessages, AppendFailureMessage);
            if (!Result) return false;
            // Null reaches this point only if the inherited check accepted it, and it is then
            // treated as valid.
            if (ByContext.Value == null) return true;

            string Text = ByContext.Value.ToString();
            double Numeric;

            if (!double.TryParse(Text, out Numeric)) return false;

            // Both ends are inclusive: with a range of 1 to 10, the values 1 and 10 pass, while
            // 0.5 and 10.01 fail.
            if (Numeric < this._Minimum || Numeric > this._Maximum)
            {
                if (AppendFailureMessage)
                {
                    // The doubled braces leave a literal {0} in the interpolated text, which
                    // FormatErrorMessage then fills with the display name.
                    ByFailureMessages.Add(FormatErrorMessage(ByContext, $"{{0}} 範圍必須在 {_Minimum} 與 {_Maximum} 之間"));
                }
                return false;
            }
            return true;
        }
    }
}
