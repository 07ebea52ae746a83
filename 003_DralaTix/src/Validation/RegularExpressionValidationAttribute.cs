/*
 * Checks a property's text against a regular expression given at construction. When
 * AllowNullOrEmpty is set, null or empty text passes before any matching is done. Every failure
 * adds one format message.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace DralaTix.Validation
{
    /// <summary>
    /// 正規表達式驗證
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class RegularExpressionValidationAttribute : ValidationAttributeBase
    {
        /// <summary>
        /// Pattern text, never null or empty after construction, passed to Regex.IsMatch on each
        /// validation.
        /// </summary>
        private string _Expression;

        /// <summary>
        /// 空白或空值是否允許
        /// </summary>
        public bool AllowNullOrEmpty { get; set; }

        /// <summary>
        /// 建構
        /// </summary>
        /// <param name="ByExpression">正規表達式</param>
        public RegularExpressionValidationAttribute(string ByExpression)
        {
            if (string.IsNullOrEmpty(ByExpression))
            {
                throw new ArgumentNullException(nameof(ByExpression), "正規表達式不可為空");
            }
            this._Expression = ByExpression;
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
            // Null fails unless AllowNullOrEmpty is set, and in that case no matching is
            // attempted.
            if (ByContext.Value == null)
            {
                if (this.AllowNullOrEmpty)
                {
                    return true;
                }
                Result = false;
            }
            else
            {
                string Text = ByContext.Value.ToString();
                // Empty text with AllowNullOrEmpty false still goes to the regex, so a pattern
                // that matches empty text accepts it.
                if (string.IsNullOrEmpty(Text))
                {
                    if (this.AllowNullOrEmpty)
                    {
                        return true;
                    }
                }
                // IsMatch finds a match anywhere in the text, so the pattern needs ^ and $ anchors
                // to test the whole value: "a1" matches \d but not ^\d$.
                Result = Regex.IsMatch(Text, this._Expression);
            }

            if (!Result)
            {
                if (AppendFailureMessage)
                {
                    ByFailureMessages.Add(FormatErrorMessage(ByContext, "{0} 格式錯誤"));
                }
            }
            return Result;
        }
    }
}
