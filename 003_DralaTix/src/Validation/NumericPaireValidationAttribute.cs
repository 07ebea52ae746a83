/*
 * Accepts a numeric property only when its parsed value equals one of the doubles given at
 * construction. The inherited numeric check runs first, and its failure ends validation. A null
 * value that the inherited check lets through passes without a list lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DralaTix.Validation
{
    /// <summary>
    /// 驗證數值配對
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class NumericPaireValidationAttribute : IsNumericValidationAttribute
    {
        /// <summary>
        /// Allowed values; the constructor guarantees this is neither null nor empty.
        /// </summary>
        private double[] _ValidList = null;

        /// <summary>
        /// 建構式
        /// </summary>
        /// <param name="ByValidList">有效數值列表</param>
        public NumericPaireValidationAttribute(params double[] ByValidList)
        {
            if (ByValidList == null || ByValidList.Length == 0)
            {
                throw new ArgumentNullException(nameof(ByValidList), "必須指定有效的數值清單");
            }
            this._ValidList = ByValidList;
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
            double Numeric;
            // The inherited check adds its own message when it fails, so this method adds none in
            // that case.
            bool Result = base.Validate(ByContext, ByFailureMessages, AppendFailureMessage);
            if (!Result) return false;
            if (ByContext.Value == null) return true;

            string Text = ByContext.Value.ToString();
            if (!double.TryParse(Text, out Numeric)) return false;

            // Matching uses exact double equality: with a list of 1, 2 and 3, the text "2.0"
            // parses to 2 and passes.
            if (_ValidList.Any(x => x == Numeric)) return true;

            if (AppendFailureMessage)
            {
                ByFailureMessages.Add(FormatErrorMessage(ByContext, "{0} 沒有在(" + string.Join(", ", _ValidList) + ")內"));
            }

            return false;
        }
    }
}
