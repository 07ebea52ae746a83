using System;

namespace DralaTix.Validation
{
    /// <summary>
    /// 電子郵件格式驗證屬性
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class EmailFormatValidationAttribute : RegularExpressionValidationAttribute
    {
        #region 方法
        /// <summary>
        /// 初始化電子郵件格式驗證屬性
        /// </summary>
        public EmailFormatValidationAttribute() : base(@"^(?("")("".+?""@)|(([0-9a-zA-Z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-zA-Z])@))(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-zA-Z][-\w]*[0-9a-zA-Z]\.)+[a-zA-Z]{2,6}))$")
        {

        }
        #endregion
    }
}
