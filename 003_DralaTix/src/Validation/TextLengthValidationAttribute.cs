/*
 * Checks a property's text length against a minimum and a maximum, and a bound of zero or less is
 * not checked. Length is counted either in chars or in bytes of a given encoding. The mode is
 * fixed by which constructor ran, and both constructors end with Initialize, which rejects limits
 * that would check nothing. Validate lets a null value pass and then adds one message for each
 * bound the length breaks.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace DralaTix.Validation
{
    /// <summary>
    /// 長度驗證，超過最大值或低於最小值將驗證失敗
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class TextLengthValidationAttribute : ValidationAttributeBase
    {
        /// <summary>
        /// A bound of zero or less turns off that side of the check.
        /// </summary>
        private int _Minimum;
        private int _Maximum;
        /// <summary>
        /// Set by the constructor and read by GetLength to choose between counting chars and
        /// counting encoded bytes.
        /// </summary>
        private StringLengthCalculateMode _CalculateMode;
        /// <summary>
        /// Set only by the encoding constructor. It stays null in char mode, where GetLength never
        /// reads it.
        /// </summary>
        private Encoding _Encoding;

        /// <summary>
        /// 最小值
        /// </summary>
        public int? Minimum { get => _Minimum; }

        /// <summary>
        /// 最大值
        /// </summary>
        public int? Maximum { get => this._Maximum; }

        /// <summary>
        /// 文字編碼方式
        /// </summary>
        public Encoding Encoding { get => _Encoding; }

        /// <summary>
        /// 建構
        /// </summary>
        /// <param name="ByMinimum">最小值</param>
        /// <param name="ByMaximum">最大值</param>
        public TextLengthValidationAttribute(int ByMinimum, int ByMaximum)
        {
            this._Minimum = ByMinimum;
            this._Maximum = ByMaximum;
            this._CalculateMode = StringLengthCalculateMode.Char;
            Initialize();
        }

        /// <summary>
        /// 建構
        /// </summary>
        /// <param name="ByMinimum">最小值</param>
        /// <param name="ByMaximum">最大值</param>
        /// <param name="ByEncoding">編碼</param>
        public TextLengthValidationAttribute(int ByMinimum, int ByMaximum, Encoding ByEncoding)
        {
            if (ByEncoding == null)
            {
                throw new ArgumentNullException(nameof(ByEncoding), "必須指定文字的編碼方式");
            }
            this._Minimum = ByMinimum;
            this._Maximum = ByMaximum;
            this._CalculateMode = StringLengthCalculateMode.Encoding;
            this._Encoding = ByEncoding;
            Initialize();
        }

        #region 初始化

        private void Initialize()
        {
            // At least one bound must be positive: (0, 0) or (-1, 0) throws, while (0, 20) checks
            // only the maximum.
            if (this._Minimum <= 0 && this._Maximum <= 0)
            {
                throw new Exception("請指定有效的最小與最大長度限制");
            }
        }

        #endregion

        #region 取得文字長度
        private int GetLength(string ByText)
        {
            int Length = 0;
            switch (this._CalculateMode)
            {
                case StringLengthCalculateMode.Encoding:
                    // Byte counts differ from char counts for non-ASCII text: with UTF-8, "中文" is
                    // 2 chars but 6 bytes, so a maximum of 4 passes it in char mode and fails it
                    // in encoding mode.
                    Length = this._Encoding.GetByteCount(ByText);
                    break;
                case StringLengthCalculateMode.Char:
                default:
                    // Counts UTF-16 code units, so a character outside the Basic Multilingual
                    // Plane counts as 2.
                    Length = ByText.Length;
                    break;
            }
            return Length;
        }
        #endregion

        #region 驗證
        /// <summary>
        /// 驗證
        /// </summary>
        /// <param name="ByContext">驗證上下文</param>
        /// <param name="ByFailureMessages">失敗訊息</param>
        /// <param name="AppendFailureMessage">是否增加至失敗訊息</param>
        /// <returns>驗證是否成功</returns>
        protected override bool Validate(ValidationContext ByContext, IList<string> ByFailureMessages, bool AppendFailureMessage)
        {
            if(ByContext.Value == null)
            {
                //空值為true
                return true;
            }

            // Both bounds are checked independently, so each broken bound adds its own message.
            bool Result = true;

            string Text = ByContext.Value.ToString();
            int Length = GetLength(Text);

            // With bounds 2 and 5, "a" fails the minimum, "abc" passes, and "abcdef" fails the
            // maximum.
            if (this._Minimum > 0)
            {
                if (Length < this._Minimum)
                {
                    Result = false;
                    if (AppendFailureMessage)
                    {
                        ByFailureMessages.Add(FormatErrorMessage(ByContext, $"{{0}} 最小長度必須為 {this._Minimum}"));
                    }
                }
            }

            if (this._Maximum > 0)
            {
                if (Length > this._Maximum)
                {
                    Result = false;
                    if (AppendFailureMessage)
                    {
                        ByFailureMessages.Add(FormatErrorMessage(ByContext, $"{{0}} 最大長度必須為 {this._Maximum}"));
                    }
                }
            }

            return Result;
        }
        #endregion
    }
}
