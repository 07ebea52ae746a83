/*
 * Reports that a text's measured length went past a limit. It keeps the text, the measured length,
 * the limit, and the EncodingFormat and LengthCountMode used for the measurement. The constructor
 * sets all five values once and they are exposed read-only. Message is built from Length and
 * MaxLength.
 */
using System;

namespace DralaTix
{
    /// <summary>
    /// 當文字長度超出最大長度限制
    /// </summary>
    public sealed class TextExceedMaximumLengthException : Exception
    {

        #region Declaration

        private int _MaxLength;
        private int _Length;
        private String _Text;
        private EncodingFormat _EncodingFormat;
        private LengthCountMode _CountMode;

        #endregion

        #region Properties

        /// <summary>
        /// 取得當前異常的訊息
        /// </summary>
        public override String Message
        {
            get
            {
                // Rebuilt on each read. The base Exception receives no message, so reading Message
                // always yields this text. For example, Length 12 and MaxLength 10 end it with
                // (12/10).
                String Message = null;
                Message = "文字長度已超出最大長度限制 (" + _Length + "/" + _MaxLength + ")";
                return Message;
            }
        }

        /// <summary>
        /// 取得最大的文字長度
        /// </summary>
        public int MaxLength
        {
            get
            {
                return _MaxLength;
            }
        }

        /// <summary>
        /// 取得文字的長度
        /// </summary>
        public int Length
        {
            get
            {
                return _Length;
            }
        }

        /// <summary>
        /// 取得文字
        /// </summary>
        public String Text
        {
            get
            {
                return _Text;
            }
        }

        /// <summary>
        /// 取得對文字計算所使用的編碼格式
        /// </summary>
        public EncodingFormat EncodingFormat
        {
            get
            {
                return _EncodingFormat;
            }
        }

        /// <summary>
        /// 取得使用中文或英文資料調整文字長度的方式
        /// </summary>
        public LengthCountMode CountMode
        {
            get
            {
                return _CountMode;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Stores the arguments exactly as given, with no check that Length exceeds MaxLength or
        /// that the text is non-null, and keeps no inner exception.
        /// </summary>
        public TextExceedMaximumLengthException(String ByText, int ByMaxLength, int ByLength, EncodingFormat ByEncodingFormat, LengthCountMode ByCountMode)
        {
            _Text = ByText;
            _MaxLength = ByMaxLength;
            _Length = ByLength;
            _EncodingFormat = ByEncodingFormat;
            _CountMode = ByCountMode;
        }

        #endregion

    }
}
