/*
 * Holds a text-case mode and applies it to a value, changing only strings and handing any other
 * value back untouched.
 */
using System;
using System.Globalization;

namespace DralaTix
{
    /// <summary>
    /// 用以描述大小寫轉換
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class TextCaseAttribute : Attribute
    {
        #region Private fields.
        private TextCase _Mode;
        #endregion

        #region Public properties.
        /// <summary>
        /// Specified TextCase mode.
        /// </summary>
        public TextCase Mode
        {
            get { return this._Mode; }
        }
        #endregion

        #region Constructor.
        /// <summary>
        /// Iniitializes a new instance of this attribute.
        /// </summary>
        /// <param name="ByMode">Specified TextCase mode.</param>
        public TextCaseAttribute(TextCase ByMode)
        {
            this._Mode = ByMode;
        }
        #endregion

        #region Public methods.
        /// <summary>
        /// 處理給予的值的大小寫
        /// </summary>
        /// <param name="ByValue">給予值</param>
        /// <returns>大小寫轉換後的值</returns>
        public object HandleTextCase(Object ByValue)
        {
            // Null and non-string values, such as numbers, are returned as the same object without
            // conversion.
            if (ByValue == null || !(ByValue is String))
            {
                return ByValue;
            }
            else
            {
                String str = ByValue.ToString();
                switch (this.Mode)
                {
                    case TextCase.Capitalize:
                        // Title casing uses the invariant culture, so its result does not depend
                        // on the current thread's culture. Words already all in capitals are left
                        // as they are, so "hello WORLD" becomes "Hello WORLD".
                        TextInfo AInfo = CultureInfo.InvariantCulture.TextInfo;
                        str = AInfo.ToTitleCase(str);
                        break;
                    case TextCase.Uppercase:
                        // ToUpper and ToLower without arguments use the current culture, unlike
                        // the Capitalize case.
                        str = str.ToUpper();
                        break;
                    case TextCase.Lowercase:
                        str = str.ToLower();
                        break;

                }
                // A mode with no case in the switch returns the string unchanged.
                return str;
            }
        }
        #endregion
    }
}
