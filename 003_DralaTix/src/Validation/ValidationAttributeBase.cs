/*
 * Base class for the validation attributes. The public two-argument Validate always calls the
 * abstract three-argument form with messages on. Subclasses call their base's three-argument form
 * with false when they need only the result. FormatErrorMessage builds each failure message,
 * letting a custom ErrorMessage replace a subclass's built-in text and filling {0} with the
 * property's display name from the context.
 */
using System;
using System.Collections.Generic;

namespace DralaTix.Validation
{
    /// <summary>
    /// 驗證欄位屬性
    /// </summary>
    public abstract class ValidationAttributeBase : Attribute, IValidationAttribute
    {
        #region Properties


        /// <summary>
        /// 錯誤訊息，若有指定，在格式化錯誤訊息時將自動以此訊息替代
        /// </summary>
        public string ErrorMessage { get; set; }

        /// <summary>
        /// 排序
        /// </summary>
        public int Sort { get; set; }

        #endregion

        #region 構造

        /// <summary>
        /// 建構式
        /// </summary>
        protected ValidationAttributeBase()
        {
        }

        #endregion

        #region 格式化錯誤訊息
        /// <summary>
        /// 格式化錯誤訊息
        /// </summary>
        /// <param name="ByContext">驗證上下文</param>
        /// <param name="ByErrorMessage">錯誤訊息</param>
        /// <returns>格式化後的錯誤訊息</returns>
        protected string FormatErrorMessage(ValidationContext ByContext, string ByErrorMessage)
        {
            string MessageTemplate;
            // An ErrorMessage set on the attribute replaces every built-in text of that attribute,
            // so a single message then covers each way it can fail.
            if (string.IsNullOrEmpty(this.ErrorMessage))
            {
                MessageTemplate = ByErrorMessage;
            }
            else
            {
                MessageTemplate = this.ErrorMessage;
            }
            string DisplayName = ByContext.GetDisplayName(true);
            // The display name is the only format argument. A custom ErrorMessage must therefore
            // use {0} for the name and doubled braces for literal braces, because {1} or a lone
            // brace makes string.Format throw.
            string FinalMessage = string.Format(MessageTemplate, DisplayName);
            return FinalMessage;
        }
        #endregion

        #region 驗證
        /// <summary>
        /// 驗證By Context與ByValue中的物件值是否符合指定的驗證條件
        /// </summary>
        /// <param name="ByContext">驗證上下文</param>
        /// <param name="ByFailureMessages">失敗訊息，若驗證失敗，此參數將記錄於驗證過程中失敗的訊息</param>
        /// <returns>驗證是否成功，若成功，將返回true；若失敗則返回flase</returns>
        public bool Validate(ValidationContext ByContext, IList<string> ByFailureMessages)
        {
            // This public path always asks for failure messages to be added.
            return this.Validate(ByContext, ByFailureMessages, true);
        }

        /// <summary>
        /// 驗證
        /// </summary>
        /// <param name="ByContext">驗證上下文</param>
        /// <param name="ByFailureMessages">失敗訊息</param>
        /// <param name="AppendFailureMessage">是否增加失敗訊息</param>
        /// <returns>驗證是否成功</returns>
        protected abstract bool Validate(ValidationContext ByContext, IList<string> ByFailureMessages, bool AppendFailureMessage);

        #endregion
    }
}
