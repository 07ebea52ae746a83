/*
 * Fails a property whose value is null, or whose text is empty after trimming, unless AllowEmpty
 * is set for the empty case. The option-required attribute runs this check without messages and
 * decides the outcome itself.
 */
using System;
using System.Collections.Generic;

namespace DralaTix.Validation
{
    /// <summary>
    /// 必填項目驗證
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class RequiredValidationAttribute : ValidationAttributeBase
    {
        /// <summary>
        /// 允許空字串
        /// </summary>
        public bool AllowEmpty { get; set; }

        /// <summary>
        /// 建構
        /// </summary>
        public RequiredValidationAttribute()
        {
            // Empty text is rejected unless a caller sets AllowEmpty after construction.
            this.AllowEmpty = false;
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
            bool Result = true;
            if (ByContext.Value == null)
            {
                Result = false;
            }
            else
            {
                // Trimming makes whitespace-only text such as "   " count as empty.
                string Text = ByContext.Value.ToString().Trim();

                if (Text == null)
                {
                    Result = false;
                }
                else
                {
                    if (string.IsNullOrEmpty(Text))
                    {
                        // AllowEmpty lets empty and whitespace-only text pass, but a null value
                        // still fails.
                        if (!this.AllowEmpty)
                        {
                            Result = false;
                        }
                    }
                }
            }

            if (!Result)
            {
                if (AppendFailureMessage)
                {
                    string Message = FormatErrorMessage(ByContext, "{0} 不可空白");
                    ByFailureMessages.Add(Message);
                }
            }

            return Result;
        }
    }
}
