/*
 * Describes where a word sits inside a larger multi-line text, as a line number from 1 and a
 * character column, and derives where the word ends from its content. Each end-position property
 * splits the word on NewLine, so the line count and last-line length follow from the pieces. The
 * width variants weigh characters through Texts.MeasureLength using HalfWidth and FullWidth.
 * Position and word are fixed at construction, while HalfWidth, FullWidth and NewLine stay
 * settable, so changing them afterwards changes every derived result.
 */
using System;

namespace DralaTix
{
    /// <summary>
    /// 在複合性文字當中的一個獨立文字的位置
    /// </summary>
    public sealed class WordLocation
    {

        #region Declaration

        private int _LineOf;
        private int _CharacterOf;
        private string _Word;
        private int _HalfWidth;
        private int _FullWidth;
        private string _NewLine;

        private bool _Include;

        #endregion

        #region Constructor

        /// <summary>
        /// Skips Initialize, so LineOf is 0, NewLine is null and both widths are 0 until they are
        /// set. With no word, the end-position properties simply return CharacterOf.
        /// </summary>
        public WordLocation()
        {
        }

        /// <summary>
        /// Builds a location without a word. HasWord is then false at column 0 but true at any
        /// column from 1, since it tests both values.
        /// </summary>
        public WordLocation(int ByLineOf, int ByCharacterOf)
        {
            // Defaults are applied first so the width and NewLine settings exist, even though the
            // validated position then overwrites LineOf and CharacterOf.
            Initialize();

            if (ByLineOf < 1)
            {
                string m = "傳入的行位置引數不可小於 1";
                ArgumentException ex = new ArgumentException(m, "ByLineOf");
                throw (ex);
            }

            if (ByCharacterOf < 0)
            {
                string m = "傳入的字元位置引數不可小於 0";
                ArgumentException ex = new ArgumentException(m, "ByCharacterOf");
                throw (ex);
            }

            _LineOf = ByLineOf;
            _CharacterOf = ByCharacterOf;
        }

        public WordLocation(string ByWord, int ByLineOf, int ByCharacterOf)
        {
            Initialize();

            if (ByLineOf < 1)
            {
                string m = "傳入的行位置引數不可小於 1";
                ArgumentException ex = new ArgumentException(m, "ByLineOf");
                throw (ex);
            }

            if (ByCharacterOf < 0)
            {
                string m = "傳入的字元位置引數不可小於 0";
                ArgumentException ex = new ArgumentException(m, "ByCharacterOf");
                throw (ex);
            }

            // Rejects only a word with text at character 0; a null or empty word at position 0, or
            // any word at position 1 or more, is accepted.
            if (ByCharacterOf == 0 & !string.IsNullOrEmpty(ByWord))
            {
                string m = "當字元位置為 0 時，文字內容應為 System.Empty 或 Nothing";
                ArgumentException ex = new ArgumentException(m, "ByWord");
                throw (ex);
            }

            _LineOf = ByLineOf;
            _CharacterOf = ByCharacterOf;
            _Word = ByWord;
        }

        #endregion

        #region Method


        private void Initialize()
        {
            _LineOf = 1;
            _CharacterOf = 0;
            _NewLine = "\r\n";

            _HalfWidth = 1;
            _FullWidth = 2;

        }

        #endregion

        #region Properties

        /// <summary>
        /// True = 有文字
        /// </summary>
        public bool HasWord
        {
            get
            {
                // Reports false only when the word is empty and the column is 0 together. An empty
                // word at column 3 still counts as having a word.
                if (string.IsNullOrEmpty(_Word) & _CharacterOf == 0)
                    return false;
                else
                    return true;
            }
        }

        public bool Include
        {
            get { return _Include; }
            set { _Include = value; }
        }

        /// <summary>
        /// 取得文字所在的行位置
        /// </summary>
        public int LineOf
        {
            get
            {
                return _LineOf;
            }
        }

        /// <summary>
        /// 取得文字所在的字元位置
        /// </summary>
        public int CharacterOf
        {
            get
            {
                return _CharacterOf;
            }
        }

        /// <summary>
        /// 取得文字
        /// </summary>
        public string Word
        {
            get
            {
                return _Word;
            }
        }

        /// <summary>
        /// 取得文字的長度
        /// </summary>
        public int WordLength
        {
            get
            {
                // Counts UTF-16 chars, including any NewLine characters inside the word, not
                // display width.
                if (string.IsNullOrEmpty(_Word))
                    return 0;
                else
                    return _Word.Length;
            }
        }

        /// <summary>
        /// 取得文字的寬度
        /// </summary>
        /// <remarks>寬度可能會受 LineOf, CharacterOf 的影響</remarks>
        public int WordWidth
        {
            get
            {
                // Measures the whole word, line breaks included, with the current HalfWidth and
                // FullWidth weights.
                if (string.IsNullOrEmpty(_Word))
                    return 0;
                else
                    return Texts.MeasureLength(_Word, _HalfWidth, _FullWidth);
            }
        }

        /// <summary>
        /// 取得最後一行的行位置
        /// </summary>
        public int LastLineOf
        {
            get
            {
                if (string.IsNullOrEmpty(_Word))
                    return _LineOf;

                string[] Array = _Word.Split(new string[] { _NewLine }, StringSplitOptions.None);
                return _LineOf + Array.Length - 1;
            }
        }

        /// <summary>
        /// 取得最後一個文字的字元位置
        /// </summary>
        public int LastCharacterOf
        {
            get
            {
                if (string.IsNullOrEmpty(_Word))
                    return _CharacterOf;

                // For example, "abc" at column 5 ends at 5 + 3 - 1 = 7. "ab", CRLF, "cde" ends at
                // 3, and a word ending in a line break ends at 0.
                string[] Array = _Word.Split(new string[] { _NewLine }, StringSplitOptions.None);

                // Both branches read the last piece; for a single line that piece is Array[0]. A
                // later last line starts at column 1, so the first line's CharacterOf offset is not added.
                if (Array.Length == 1)
                    return _CharacterOf + Array[0].Length - 1;
                else
                {
                    int LastIndex = Array.Length - 1;
                    return Array[LastIndex].Length;
                }
            }
        }

        /// <summary>
        /// 取得最後一個文字的字元位置
        /// </summary>
        public int LastCharacterWidthOf
        {
            get
            {
                if (string.IsNullOrEmpty(_Word))
                    return _CharacterOf;

                // Uses the same split as LastCharacterOf, but each piece is weighed by
                // Texts.MeasureLength. A single line adds its width to CharacterOf minus 1, while
                // a later last line returns its width alone.
                string[] Array = _Word.Split(new string[] { _NewLine }, StringSplitOptions.None);
                int Width;

                if (Array.Length == 1)
                    Width = Texts.MeasureLength(Array[0], _HalfWidth, _FullWidth);
                else
                {
                    int LastIndex = Array.Length - 1;
                    Width = Texts.MeasureLength(Array[LastIndex], _HalfWidth, _FullWidth);
                    return Width;
                }

                return _CharacterOf + Width - 1;
            }
        }

        /// <summary>
        /// 取得在第一行最後面的字元位置
        /// </summary>
        public int MaxCharacterOf
        {
            get
            {
                if (string.IsNullOrEmpty(_Word))
                    return _CharacterOf;

                // Only the first piece matters, so later lines never widen the result. For
                // example, "ab", CRLF, "cdef" at column 4 gives 4 + 2 - 1 = 5.
                string[] Array = _Word.Split(new string[] { _NewLine }, StringSplitOptions.None);
                return _CharacterOf + Array[0].Length - 1;
            }
        }

        /// <summary>
        /// 取得在第一行最後面的字元位置
        /// </summary>
        public int MaxCharacterWidthOf
        {
            get
            {
                if (string.IsNullOrEmpty(_Word))
                    return _CharacterOf;

                string[] Array = _Word.Split(new string[] { _NewLine }, StringSplitOptions.None);

                // Width-weighted form of MaxCharacterOf: the first line's measured width is added
                // to CharacterOf minus 1, giving the last column the first line covers.
                int Width = Texts.MeasureLength(Array[0], _HalfWidth, _FullWidth);
                return _CharacterOf + Width - 1;
            }
        }

        /// <summary>
        /// 取得半形單字元的計算寬度
        /// </summary>
        /// <remarks>計算寬度必須大於 0</remarks>
        public int HalfWidth
        {
            get
            {
                return _HalfWidth;
            }
            set
            {
                // Values below 1 throw and leave the old width in place. An accepted value changes
                // every later width-based result.
                if (value < 1)
                {
                    string m = "計算寬度必須大於 0";
                    ArgumentOutOfRangeException ex = new ArgumentOutOfRangeException("value", value, m);
                    throw (ex);
                }

                _HalfWidth = value;
            }
        }

        /// <summary>
        /// 取得全形單字元的計算寬度
        /// </summary>
        /// <remarks>計算寬度必須大於 0</remarks>
        public int FullWidth
        {
            get
            {
                return _FullWidth;
            }
            set
            {
                // Uses the same lower bound as HalfWidth, so values below 1 throw before anything
                // is stored.
                if (value < 1)
                {
                    string m = "計算寬度必須大於 0";
                    ArgumentOutOfRangeException ex = new ArgumentOutOfRangeException("value", value, m);
                    throw (ex);
                }

                _FullWidth = value;
            }
        }

        /// <summary>
        /// 取得換行的字元
        /// </summary>
        public string NewLine
        {
            get
            {
                return _NewLine;
            }
            set
            {
                // Null and empty values are refused. Any other string, such as a lone line feed,
                // changes how every end-position property splits the word into lines.
                if (string.IsNullOrEmpty(value))
                {
                    string m = "換行字元不可為 String.Empty 或 Nothing";
                    ArgumentException ex = new ArgumentException(m, "value");
                    throw (ex);
                }

                _NewLine = value;
            }
        }

        #endregion
    }
}
