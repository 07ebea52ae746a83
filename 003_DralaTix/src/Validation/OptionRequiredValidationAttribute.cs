/*
 * Makes a property required unless another named property on the same object holds a value. The
 * inherited required check runs without adding messages. If that check fails, the other property
 * is read through the context, and its state decides whether to pass or to add one combined
 * message naming both properties.
 */
using System;
using System.Collections.Generic;

namespace DralaTix.Validation
{
    /// <summary>
    /// 選項必須項目驗證
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class OptionRequiredValidationAttribute : RequiredValidationAttribute
    {
        /// <summary>
        /// Name of the other property whose value can satisfy the requirement in place of this one.
        /// </summary>
        private string _ComparePropertyName;
        /// <summary>
        /// 建構式
        /// </summary>
        /// <param name="ByComparePropertyName">比對的屬性名稱</param>
        public OptionRequiredValidationAttribute(string ByComparePropertyName)
        {
            this._ComparePropertyName = ByComparePropertyName;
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
            bool Result = base.Validate(ByContext, ByFailureMessages, false);
            // A filled value in this property is enough on its own, whatever the other property
            // holds.
            if (Result) return true;

            object PropertyValue = ByContext.GetValue(this._ComparePropertyName);
            // The other property counts as filled when it is non-null with non-empty text, or when
            // its text is empty and AllowEmpty is set. Only then does this property's emptiness
            // pass.
            bool ShowMsg = true;
            if (PropertyValue == null)
            {
                ShowMsg = false;
            }
            else
            {
                string Text = PropertyValue.ToString();
                if (string.IsNullOrEmpty(Text))
                {
                    if (!this.AllowEmpty)
                    {
                        ShowMsg = false;
                    }
                }
            }

            if (ShowMsg) return true;

            // The other property's display name is looked up by its name and built into the
            // template. This property's own name is filled in later by FormatErrorMessage through
            // {0}.
            string PropertyName = ByContext.GetDisplayName(this._ComparePropertyName, true);
            if (AppendFailureMessage)
            {
                // The base check was run without adding its "不可空白" message, so a failure leaves
                // one message for this field.
                string Msg = FormatErrorMessage(ByContext, $"{{0}} 與 {PropertyName} 必須填入其中一項");
                ByFailureMessages.Add(Msg);
            }
            return false;
        }
    }
}
