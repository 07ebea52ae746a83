/*
 * Checks that a property value parses as a Double no greater than the maximum passed to the base
 * as its upper bound. The lower bound handed to the base is Double.MinValue, and this override
 * tests no lower bound.
 */
using System;
using System.Collections.Generic;

namespace DralaTix.Validation
{
    /// <summary>
    /// 數值最大值驗證屬性
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple =false)]
    public class NumericMaximumValueValidationAttribute : NumericRangeValidationAttribute
    {
        #region 方法
        /// <summary>
        /// 初始化數值最大值驗證屬性
        /// </summary>
        /// <param name="ByMaximum">數值最大值</param>
        public NumericMaximumValueValidationAttribute(Double ByMaximum) : base(Double.MinValue, ByMaximum)
        {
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
            // Unlike the plain numeric check, a null value fails here with the not-a-number
            // message.
            if(ByContext.Value == null)
            {
                if(AppendFailureMessage)
                {
                    ByFailureMessages.Add(FormatErrorMessage(ByContext, "{0} 不是有效的數值"));
                }

                return false;
            }

            String Text = ByContext.Value.ToString();

            Double Digit;
            if(!Double.TryParse(Text, out Digit))
            {
                if (AppendFailureMessage)
                {
                    ByFailureMessages.Add(FormatErrorMessage(ByContext, "{0} 不是有效的數值"));
                }

                return false;
            }
            else
            {
                // The bound is inclusive: with a maximum of 100, 100 passes and 100.5 fails.
                if(Digit > Maximum)
                {
                    if (AppendFailureMessage)
                    {
                        // String.Format writes the maximum into the template in the current
                        // culture, while {{0}} leaves {0} for FormatErrorMessage.
                        ByFailureMessages.Add(FormatErrorMessage(ByContext, String.Format("{{0}} 必須小於 {0} ", Maximum)));
                    }
                    return false;
                }
            }

            return true;
        }
        #endregion
    }
}
