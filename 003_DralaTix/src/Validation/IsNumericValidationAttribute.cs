/*
 * Passes a property value when its text form parses as a Double and adds a message otherwise; null
 * values pass.
 */
using System;
using System.Collections.Generic;

namespace DralaTix.Validation
{
    /// <summary>
    /// 數值驗證屬性
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple =false)]
    public class IsNumericValidationAttribute : ValidationAttributeBase
    {
        #region 方法
        /// <summary>
        /// 初始化數值驗證屬性
        /// </summary>
        public IsNumericValidationAttribute()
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
            if(ByContext.Value == null)
            {
                return true;
            }

            Boolean IsValid = true;
            String Text = ByContext.Value.ToString();

            Double Digit;
            // Double.TryParse without a culture uses the current culture with float and thousands
            // styles, so "1,234.5" passes under an English culture; the value's ToString is
            // formatted in that same culture.
            if(!Double.TryParse(Text, out Digit))
            {
                if (AppendFailureMessage)
                {
                    ByFailureMessages.Add(FormatErrorMessage(ByContext, "{0} 不是有效的數值"));
                }
                IsValid = false;
            }
            
            return IsValid;
        }
        #endregion
    }
}
