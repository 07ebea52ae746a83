/*
 * Holds one analyzed segment of an address: its character span, its original and normalized text,
 * a flag-style classification, the resolve result and a link back to the owning AddressInfo. The
 * constructor normalizes the resolved text once. After that, only the internal Set methods change
 * the classification. Each of SetPrimary, SetSecondly and SetTertiary leaves exactly one of those
 * three flags set and keeps other bits, such as Duplicate, as they were. RangeOf lets callers test
 * whether a character position falls inside the segment's span.
 */
using System;

namespace DralaTix.Text
{
    /// <summary>
    /// 地址片段分析資訊
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("{Part},{ResolveContent},{StartIndex}-{EndIndex}")]
    public class AddressPartInfo
    {
        #region Private Member

        /// <summary>
        /// The span is inclusive at both ends, since RangeOf compares with &lt;= on each side; a
        /// span of 3 to 5 covers positions 3, 4 and 5.
        /// </summary>
        private int _StartIndex = 0;
        private int _EndIndex = 0;
        private string _OriginContent = null;
        private string _ResolveContent = null;

        private AddressPart _Part = AddressPart.None;
        private AddressInfo _AddressInfo = null;
        private AddressResolveResult _ResolveResult = AddressResolveResult.None;

        #endregion

        #region Private Method

        internal AddressPartInfo(AddressInfo ByAddressInfo, AddressPart ByPart, String ByOriginContent, String ByResolveContent, AddressResolveResult ByResolveResult, Int32 ByStartIndex, Int32 ByEndIndex)
        {
            _StartIndex = ByStartIndex;
            _EndIndex = ByEndIndex;
            _Part = ByPart;
            _OriginContent = ByOriginContent;
            _AddressInfo = ByAddressInfo;
            _ResolveResult = ByResolveResult;

            // Null or empty input leaves ResolveContent null, never an empty string.
            if (string.IsNullOrEmpty(ByResolveContent))
            {
                _ResolveContent = null;
            }
            else
            {
                // Spaces are removed first so a bracket that sat behind a space ends up at the
                // edge; " (12號) " becomes "(12號)" and then "12號".
                String _AnalyzeResult = ByResolveContent.Replace(" ", String.Empty);
                if (_AnalyzeResult.StartsWith("("))
                {
                    // TrimStart removes every leading copy of the character, so "((A" becomes "A".
                    // Each bracket kind is checked on its own, and the kinds are tried in a fixed
                    // order. An unmatched opening bracket is still stripped. Because of the order,
                    // "（(A)）" keeps its inner ASCII pair: the ASCII check runs while the
                    // full-width pair still sits outside, so the result is "(A)".
                    _AnalyzeResult = _AnalyzeResult.TrimStart('(');
                }
                if (_AnalyzeResult.EndsWith(")"))
                {
                    _AnalyzeResult = _AnalyzeResult.TrimEnd(')');
                }

                if (_AnalyzeResult.StartsWith("（"))
                {
                    _AnalyzeResult = _AnalyzeResult.TrimStart('（');
                }
                if (_AnalyzeResult.EndsWith("）"))
                {
                    _AnalyzeResult = _AnalyzeResult.TrimEnd('）');
                }

                if (_AnalyzeResult.StartsWith("〈"))
                {
                    _AnalyzeResult = _AnalyzeResult.TrimStart('〈');
                }
                if (_AnalyzeResult.EndsWith("〉"))
                {
                    _AnalyzeResult = _AnalyzeResult.TrimEnd('〉');
                }

                if (_AnalyzeResult.StartsWith("《"))
                {
                    _AnalyzeResult = _AnalyzeResult.TrimStart('《');
                }
                if (_AnalyzeResult.EndsWith("》"))
                {
                    _AnalyzeResult = _AnalyzeResult.TrimEnd('》');
                }

                // For every part except Other, ideographic spaces, hyphens and common Chinese and
                // ASCII punctuation are also removed, so "12-3號" becomes "123號". Other keeps them.
                if (!(ByPart == AddressPart.Other))
                {
                    String[] _StripList = { " ", "\u3000", "-", "－", "、", "。", "，", ",", "." };
                    for (Int32 _Index = 0; _Index < _StripList.Length; _Index++)
                    {
                        _AnalyzeResult = _AnalyzeResult.Replace(_StripList[_Index], String.Empty);
                    }
                }

                // Trim removes any remaining leading or trailing whitespace, such as tabs, that
                // the earlier steps did not handle.
                _ResolveContent = _AnalyzeResult.Trim();
            }
        }

        /// <summary>
        /// 設置為更多資訊
        /// </summary>
        internal void SetDuplicate()
        {
            // OR adds the Duplicate bit and leaves whichever of Primary, Secondly or Tertiary is
            // already set.
            this._Part = this._Part | AddressPart.Duplicate;
        }

        /// <summary>
        /// 設置為地址
        /// </summary>
        internal void SetPrimary()
        {
            // XOR clears the bit only because the check confirms it is set first; XOR alone would
            // turn an absent bit on.
            if ((this._Part & AddressPart.Secondly) == AddressPart.Secondly)
            {
                this._Part = this._Part ^ AddressPart.Secondly;
            }
            if ((this._Part & AddressPart.Tertiary) == AddressPart.Tertiary)
            {
                this._Part = this._Part ^ AddressPart.Tertiary;
            }

            // OR sets Primary and leaves the remaining bits, such as Duplicate, unchanged.
            this._Part = this._Part | AddressPart.Primary;
        }

        /// <summary>
        /// 設置為路門牌
        /// </summary>
        internal void SetSecondly()
        {
            // Same pattern as SetPrimary: clear the other two position flags, then set Secondly.
            if ((this._Part & AddressPart.Primary) == AddressPart.Primary)
            {
                this._Part = this._Part ^ AddressPart.Primary;
            }
            if ((this._Part & AddressPart.Tertiary) == AddressPart.Tertiary)
            {
                this._Part = this._Part ^ AddressPart.Tertiary;
            }

            this._Part = this._Part | AddressPart.Secondly;
        }

        /// <summary>
        /// 設置為附屬出入口資訊
        /// </summary>
        internal void SetTertiary()
        {
            // Same pattern again: Primary and Secondly are cleared before Tertiary is set.
            if ((this._Part & AddressPart.Primary) == AddressPart.Primary)
            {
                this._Part = this._Part ^ AddressPart.Primary;
            }
            if ((this._Part & AddressPart.Secondly) == AddressPart.Secondly)
            {
                this._Part = this._Part ^ AddressPart.Secondly;
            }

            this._Part = this._Part | AddressPart.Tertiary;
        }

        #endregion

        /// <summary>
        /// 取得起始字元位置
        /// </summary>
        public Int32 StartIndex
        {
            get
            {
                return _StartIndex;
            }
        }

        /// <summary>
        /// 取得結束字元位置
        /// </summary>
        public Int32 EndIndex
        {
            get
            {
                return _EndIndex;
            }
        }

        /// <summary>
        /// 取得原始段落名稱
        /// </summary>
        public String OriginContent
        {
            get
            {
                return _OriginContent;
            }
        }

        /// <summary>
        /// 取得解析後段落名稱
        /// </summary>
        public String ResolveContent
        {
            get
            {
                return _ResolveContent;
            }
        }

        /// <summary>
        /// 段落類別
        /// </summary>
        public AddressPart Part
        {
            get
            {
                return this._Part;
            }
        }

        /// <summary>
        /// 取得地址
        /// </summary>
        internal AddressInfo AddressInfo
        {
            get
            {
                return _AddressInfo;
            }
        }

        /// <summary>
        /// 判斷指定的字元位置是否為此段號
        /// </summary>
        /// <param name="ByIndex">字元位置</param>
        internal Boolean RangeOf(Int32 ByIndex)
        {
            // Both bounds are inclusive, so a position equal to EndIndex still counts as inside
            // the segment.
            if ((_StartIndex <= ByIndex) && (ByIndex <= _EndIndex))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
