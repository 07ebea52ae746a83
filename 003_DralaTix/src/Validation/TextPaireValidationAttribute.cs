/*
 * Accepts a property only when its text equals one of the strings given at construction. The
 * comparison is ordinal, or with IgnoreCase it ignores case under the invariant culture. The
 * failure message lists every allowed value, joined by commas.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DralaTix.Validation
{
    /// <summary>
    /// 驗證文字配對
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class TextPaireValidationAttribute : ValidationAttributeBase
    {
        /// <summary>
        /// Allowed strings; the constructor rejects a null or empty list.
        /// </summary>
        private string[] _ValidList = null;

        /// <summary>
        /// 忽略大小寫
        /// </summary>
        public bool IgnoreCase { get; set; }

        /// <summary>
        /// 建構式
        /// </summary>
        /// <param name="ByValidList">有效項目列表</param>
        public TextPaireValidationAttribute(params string[] ByValidList)
        {
            if (ByValidList == null || ByValidList.Length == 0)
            {
                throw new ArgumentNullException(nameof(ByValidList), "必須指定有效的字串清單");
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
            // Null fails before any comparison is made and adds no message. There is no exemption
            // for empty values.
            if (ByContext.Value == null) return false;

            string Text = ByContext.Value.ToString();
            if (IgnoreCase)
            {
                // With IgnoreCase, "yes" matches an allowed "YES". Without IgnoreCase the
                // comparison is ordinal and case-sensitive, so "yes" fails.
                if (this._ValidList.Any(x => x.Equals(Text, StringComparison.InvariantCultureIgnoreCase))) return true;
            }
            else
            {
                if (this._ValidList.Any(x => x.Equals(Text))) return true;
            }

            if (AppendFailureMessage)
            {
                ByFailureMessages.Add(this.FormatErrorMessage(ByContext, "{0} 沒有在 (" + string.Join(", ", _ValidList) + ") 內"));
            }
            return false;
        }
    }
}
