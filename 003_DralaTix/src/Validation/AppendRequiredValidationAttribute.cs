/*
 * Requires that when the decorated property passes the inherited required check, the property
 * named by _ComparePropertyName is filled as well. When the decorated property itself is empty,
 * the rule is satisfied.
 */
using System;
using System.Collections.Generic;

namespace DralaTix.Validation
{
    /// <summary>
    /// 附加必填驗證屬性
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class AppendRequiredValidationAttribute : RequiredValidationAttribute
    {
        #region 欄位
        private String _ComparePropertyName;
        #endregion

        #region 方法
        /// <summary>
        /// 初始化附加必填驗證屬性
        /// </summary>
        /// <param name="ByComparePropertyName">比對屬性名稱</param>
        public AppendRequiredValidationAttribute(String ByComparePropertyName)
        {
            _ComparePropertyName = ByComparePropertyName;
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
            // 先驗證是否是必填
            Boolean IsValid = base.Validate(ByContext, ByFailureMessages, false);

            // 取得要比較的屬性值
            Object PropertyValue = ByContext.GetValue(_ComparePropertyName);

            // The base check ran with message output switched off, so its failure adds no text;
            // its result only decides whether the other property must be checked.
            if (IsValid)
            {
                // 自身有填寫資料
                if (PropertyValue == null)
                {
                    IsValid = false;
                }
                else
                {
                    // The other value counts as empty when its ToString is null or empty. For
                    // example, with AllowEmpty false, "" fails and "abc" passes; with AllowEmpty
                    // true, both pass.
                    if (String.IsNullOrEmpty(PropertyValue.ToString()))
                    {
                        // 允許字串為空為真則不檢查
                        IsValid = this.AllowEmpty;
                    }
                    else
                    {
                        IsValid = true;
                    }
                }
            }
            else
            {
                // 若沒有則無法讓其能夠不填寫
                IsValid = true;
            }

            if(IsValid == false)
            {
                if (AppendFailureMessage)
                {
                    // The other property's display name is concatenated into the template, while
                    // {0} is left in place for FormatErrorMessage.
                    Object MyDisplayName = ByContext.GetDisplayName(_ComparePropertyName, true);
                    String Message = FormatErrorMessage(ByContext, "當 {0} 有填寫資料則 " + MyDisplayName + " 不可為空");

                    ByFailureMessages.Add(Message);
                }
            }
            
            return IsValid;
        }

        #endregion
    }
}
