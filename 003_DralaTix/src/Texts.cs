/*
 * Static text utilities that measure and cut strings by display width, convert newline styles,
 * search, split and compare against keywords, and turn loose date, time and boolean text into
 * values. The width-based methods count chars 0–127 as the half width and all other chars as the
 * full width, taken from the shared HalfWidth and FullWidth settings unless widths are passed in.
 * The multi-line methods split and rejoin on the shared NewLine string, so changing that property
 * changes how all of them see lines. The Estimate* date methods cut digit strings into year,
 * month, day, hour, minute and second parts, fill gaps from Environments.DateTime or fixed
 * defaults, check each part, and hand a normalized string to ToDateTime or ToTimeSpan. ToDateTime
 * and IsDateTime both parse through one lazily created DateTimeFormatInfo that each call
 * reconfigures.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Text.RegularExpressions;

namespace DralaTix
{
    /// <summary>
    /// Every member is static, and the class keeps mutable settings in static fields (_NewLine,
    /// _HalfWidth, _FullWidth, DateTimeFormatter), so a change made through a property affects
    /// every later call anywhere in the process.
    /// </summary>
    public sealed class Texts
    {
        /// <summary>
        /// Codes 13 and 10 are CR and LF, and 8232 and 8233 are the Unicode line and paragraph
        /// separators; NewlineStandardization converts between all four.
        /// </summary>
        private static readonly char _NewLineCharCR = System.Convert.ToChar(13);
        private static readonly char _NewLineCharLF = System.Convert.ToChar(10);
        private static readonly char _NewLineCharLS = System.Convert.ToChar(8232);
        private static readonly char _NewLineCharPS = System.Convert.ToChar(8233);
        /// <summary>
        /// Characters rejected in file names, exposed through the get-only InvalidFileNameChars
        /// property.
        /// </summary>
        private static readonly char[] _InvalidFileNameChar = {
            '<',
            '>',
            '|',
            '\\',
            '/',
            '*',
            ':',
            '?'
        };
        /// <summary>
        /// A smaller set for whole paths, exposed through InvalidPathChars; RemovePathInvalidChar
        /// and RepalcePathInvalidChar use the platform list from System.IO.Path instead of this
        /// one.
        /// </summary>
        private static readonly char[] _InvalidPathChar = {
            '<',
            '>',
            '|'
        };
        /// <summary>
        /// Lower-case words the boolean estimators accept as true; the input is lower-cased before
        /// the lookup, so "YES", "On" and "T" match as well.
        /// </summary>
        private static readonly string[] _TruePartBasis = {"true", "yes", "t", "y", "1", "e", "enable", "on"};
        /// <summary>
        /// The false counterparts; a word found in neither list is not a boolean, and the caller
        /// then returns false, returns its replacement value or throws, depending on the method.
        /// </summary>
        private static readonly string[] _FalsePartBasis = { "false", "no", "f", "n", "0", "d", "disable", "off" };
        /// <summary>
        /// Date separators removed from the text by the EstimateToDateTime overloads before the
        /// remaining digits are counted and cut.
        /// </summary>
        private static readonly char[] _DateTrimChars = {'/', '.', '-', ':', '\\'};
        /// <summary>
        /// Time separators removed the same way, right after the date separators.
        /// </summary>
        private static readonly char[] _TimeTrimChars = {':', '.'};
        private static readonly char[] _TimeSpanTrimChars = {'.', ':'};
        /// <summary>
        /// Default width of a char in 0–127 for the width methods when no width is passed; the
        /// HalfWidth setter keeps it at 1 or more.
        /// </summary>
        private static int _HalfWidth = 1;
        /// <summary>
        /// Default width of every other char; with 1 and 2, a string of n chars above 127 measures
        /// 2n.
        /// </summary>
        private static int _FullWidth = 2;
        /// <summary>
        /// Separator used to split and join multi-line text; it is set through NewLine, which
        /// rejects null and empty values.
        /// </summary>
        private static string _NewLine = "\r\n";
        /// <summary>
        /// Created on first use by IsDateTime or ToDateTime and then reused, and each parse attempt
        /// overwrites its FullDateTimePattern, so it keeps the last pattern tried.
        /// </summary>
        private static System.Globalization.DateTimeFormatInfo DateTimeFormatter;
        /// <summary>
        /// Hex 4e00 and 9fff are 19968 and 40959; IsTraditionalChineseCharacter treats codes
        /// between them, both ends included, as matches.
        /// </summary>
        private static readonly int TraditionalChineseRangeStart = Convert.ToInt32("4e00", 16);
        private static readonly int TraditionalChineseRangeEnd = Convert.ToInt32("9fff", 16);

        #region " 建構函式 "

        /// <summary>
        /// Private, so no instance can be created and callers use the static members only.
        /// </summary>
        private Texts()
        {
        }

        #endregion

        #region " 靜態方法 "

        /// <summary>
        /// Counts the chars that IsTraditionalChineseCharacter accepts; null or empty text gives 0.
        /// With "a中b文" the result is 2, since 'a' and 'b' lie below 19968.
        /// </summary>
        public static int GetTraditionalChineseCharacterCount(string ByExpression)
        {
            if (string.IsNullOrEmpty(ByExpression))
                return 0;
            else {
                int Count = 0;
                foreach (char C in ByExpression) {
                    bool B = false;
                    B = IsTraditionalChineseCharacter(C);
                    if (B)
                        Count += 1;
                }
                return Count;
            }
        }

        /// <summary>
        /// Maps the zero-based position of each char whose code lies in 57344–63560 to the char
        /// itself. The four tested ranges meet end to end, so together they are that single span.
        /// Keys are positions, so they never repeat and Add cannot fail on a duplicate.
        /// </summary>
        public static System.Collections.Generic.Dictionary<int, char> GetMakeWords(string ByExpression)
        {
            System.Collections.Generic.Dictionary<int, char> Words = new Dictionary<int, char>();
            if (string.IsNullOrEmpty(ByExpression))
                return Words;
            else {
                for (int I = 0; I <= ByExpression.Length - 1; I++) {
                    char C = '\0';
                    int D = 0;
                    bool B = false;
                    C = ByExpression[I];
                    // The char is converted to its UTF-16 code value, so the comparison below is
                    // on plain integers.
                    D = System.Convert.ToInt32(C);
                    if (D >= 57344 && D <= 58128 || D >= 58129 && D <= 61111 || D >= 61112 && D <= 63152 || D >= 63153 && D <= 63560)
                        B = true;
                    if (B)
                        Words.Add(I, C);
                }
                // Null or empty text and text without matching chars both give an empty
                // dictionary, never null.
                return Words;
            }
        }

        /// <summary>
        /// Stops at the first matching char and returns true; null or empty text returns false
        /// without a scan.
        /// </summary>
        public static bool HasTraditionalChineseCharacter(string ByExpression)
        {
            if (string.IsNullOrEmpty(ByExpression))
                return false;
            else {
                foreach (char C in ByExpression) {
                    bool B = false;
                    B = IsTraditionalChineseCharacter(C);
                    if (B)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Whitespace is rejected first; any other char matches when 19968 &lt;= code &lt;= 40959,
        /// so '中' (20013) is true and 'A' (65) is false.
        /// </summary>
        public static bool IsTraditionalChineseCharacter(char ByChar)
        {
            if (char.IsWhiteSpace(ByChar))
                return false;
            else {
                int Code = System.Convert.ToInt32(ByChar);
                if (Code >= TraditionalChineseRangeStart && Code <= TraditionalChineseRangeEnd)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Rewrites CR, LF and CRLF, and for every target except Windows also LS and PS, into the
        /// single newline form chosen by ByNewlineStandard. Null or empty input gives an empty
        /// string rather than null. The text is copied into a List&lt;char&gt; so the passes below
        /// can insert, remove and overwrite chars in place.
        /// </summary>
        public static string NewlineStandardization(string ByExpression, NewlineStandard ByNewlineStandard)
        {
            if (string.IsNullOrEmpty(ByExpression)) {
                return string.Empty;
            } else {
                char[] Chars = ByExpression.ToCharArray(); 
                List<char> CharList = new List<char>();
                CharList.AddRange(Chars);
                // The CR pass runs first and consumes CRLF pairs as one break, so the LF pass
                // afterwards mostly finds lone LFs. Trace for Unix with "a\r\nb\rc": the CR pass
                // deletes the CR of the pair and overwrites the lone CR with LF, giving "a\nb\nc",
                // and the LF pass then leaves both LFs as they are.
                NewlineStandardizationForCR(CharList, ByNewlineStandard);
                NewlineStandardizationForLF(CharList, ByNewlineStandard);
                // LS and PS are handled last and independently; for the Windows target both passes
                // leave them untouched, and for the LS target the LS pass simply writes LS over
                // itself.
                NewlineStandardizationForChar(CharList, ByNewlineStandard, _NewLineCharLS);
                NewlineStandardizationForChar(CharList, ByNewlineStandard, _NewLineCharPS);
                string S = new string(CharList.ToArray());
                return S;
            }
        }
        /// <summary>
        /// Walks the list from CR to CR. A CR followed by LF is treated as one CRLF break, any
        /// other CR as a lone break. StartKey always moves past what was just written, so a
        /// converted char is never seen again by this loop.
        /// </summary>
        private static void NewlineStandardizationForCR(List<char> ByCharList, NewlineStandard ByNewlineStandard)
        {
            int I = -1;
            int StartKey = 0;
            char C = '\0';
            I = -1;
            StartKey = 0;
            while (true) {
                // IndexOf returns -1 once no CR remains at or after StartKey, which is the only
                // way out of the loop.
                I = ByCharList.IndexOf(_NewLineCharCR, StartKey);
                if (I == -1)
                    break; 
                // The bound check keeps a CR at the very end from reading past the list; such a CR
                // falls through to the lone-CR handling below.
                if ((I + 1) < ByCharList.Count) {
                    C = ByCharList[I + 1];
                    if (C == _NewLineCharLF) {
                        switch (ByNewlineStandard) {
                            case NewlineStandard.Windows: {
                                // 第一種型式，Windows 型式
                                // [CR][LF] > [CR][LF] + [LF]
                                // 忽略該階段動作
                                StartKey = I + 2;
                                break;
                            }
                            case NewlineStandard.Macintosh: {
                                // 第二種型式，Macintosh 型式
                                // [CR][LF] > [CR] + [CR]
                                ByCharList.RemoveAt(I + 1);
                                // After the LF is removed the CR stays at I, so the search resumes
                                // one char later.
                                StartKey = I + 1;
                                break;
                            }
                            case NewlineStandard.Unix: {
                                // 第三種型式，Unix 型式
                                // [CR][LF] > [LF] + [LF]
                                ByCharList.RemoveAt(I);
                                // Removing the CR shifts the LF down to index I; resuming at I + 1
                                // steps over it.
                                StartKey = I + 1;
                                break;
                            }
                            case NewlineStandard.UnicodeLineSeparator: {
                                // 第四種型式，UnicodeLineSeparator 型式
                                // [CR][LF] > [LS] + [LS]
                                ByCharList[I] = _NewLineCharLS;
                                // The CR is overwritten first and the LF removed afterwards,
                                // leaving one separator char at index I.
                                ByCharList.RemoveAt(I + 1);
                                StartKey = I + 1;
                                break;
                            }
                            case NewlineStandard.UnicodeParagraphSeparator: {
                                // 第五種型式，UnicodeParagraphSeparator 型式
                                // [CR][LF] > [PS] + [PS]
                                ByCharList[I] = _NewLineCharPS;
                                ByCharList.RemoveAt(I + 1);
                                StartKey = I + 1;
                                break;
                            }
                        }
                        // Goes straight to the next search, since the pair has already been
                        // converted and must not also get the lone-CR treatment.
                        continue;
                    }
                }
                switch (ByNewlineStandard) {
                    case NewlineStandard.Windows: {
                            // 第一種型式，Windows 型式
                            // [CR] > [CR][LF] + [CR]
                            ByCharList.Insert(I + 1, _NewLineCharLF);
                            StartKey = I + 2;
                            break;
                        }
                    case NewlineStandard.Macintosh: {
                            // 第二種型式，Macintosh 型式
                            // [CR] > [CR] + [CR]
                            StartKey = I + 1;
                            break;
                        }
                    case NewlineStandard.Unix: {
                            // 第三種型式，Unix 型式
                            // [CR] > [LF] + [LF]
                            ByCharList[I] = _NewLineCharLF;
                            StartKey = I + 1;
                            break;
                        }
                    case NewlineStandard.UnicodeLineSeparator: {
                            // 第四種型式，UnicodeLineSeparator 型式
                            // [CR] > [LS] + [LS]
                            ByCharList[I] = _NewLineCharLS;
                            StartKey = I + 1;
                            break;
                        }
                    case NewlineStandard.UnicodeParagraphSeparator: {
                            // 第五種型式，UnicodeParagraphSeparator 型式
                            // [CR] > [PS] + [PS]
                            ByCharList[I] = _NewLineCharPS;
                            StartKey = I + 1;
                            break;
                        }
                }
            }
        }
        /// <summary>
        /// Second pass, over LFs. An LF preceded by CR is treated as the tail of a CRLF pair; any
        /// other LF is a lone break. For the Windows target each lone LF gets a CR inserted in
        /// front of it, so "a\nb" becomes "a\r\nb".
        /// </summary>
        private static void NewlineStandardizationForLF(List<char> ByCharList, NewlineStandard ByNewlineStandard)
        {
            int I = -1;
            int StartKey = 0;
            char C = '\0';
            I = -1;
            StartKey = 0;
            while (true) {
                // Same loop shape as the CR pass: the search starts at StartKey and ends when
                // IndexOf returns -1.
                I = ByCharList.IndexOf(_NewLineCharLF, StartKey);
                if (I == -1)
                    break; 
                // I > 0 guards the look-behind, so an LF at index 0 is always handled as a lone
                // LF.
                if (I > 0) {
                    C = ByCharList[I - 1];
                    if (C == _NewLineCharCR) {
                        switch (ByNewlineStandard) {
                            case NewlineStandard.Windows: {
                                // 第一種型式，Windows 型式
                                // [CR][LF] > [CR][LF] + [LF]
                                // 忽略該階段動作
                                StartKey = I + 1;
                                break;
                            }
                            case NewlineStandard.Macintosh: {
                                // 第二種型式，Macintosh 型式
                                // [CR][LF] > [CR] + [CR]
                                ByCharList[I] = _NewLineCharCR;
                                StartKey = I + 1;
                                break;
                            }
                            case NewlineStandard.Unix: {
                                // 第三種型式，Unix 型式
                                // [CR][LF] > [LF] + [LF]
                                ByCharList.RemoveAt(I - 1);
                                StartKey = I;
                                break;
                            }
                            case NewlineStandard.UnicodeLineSeparator: {
                                // 第四種型式，UnicodeLineSeparator 型式
                                // [CR][LF] > [LS] + [LS]
                                ByCharList[I] = _NewLineCharLS;
                                // The LF is overwritten before the CR is removed; the separator
                                // then sits at I - 1 and the search resumes at I.
                                ByCharList.RemoveAt(I - 1);
                                StartKey = I;
                                break;
                            }
                            case NewlineStandard.UnicodeParagraphSeparator: {
                                // 第五種型式，UnicodeParagraphSeparator 型式
                                // [CR][LF] > [PS] + [PS]
                                ByCharList[I] = _NewLineCharPS;
                                ByCharList.RemoveAt(I - 1);
                                StartKey = I;
                                break;
                            }
                        }
                        continue;
                    }
                }
                switch (ByNewlineStandard) {
                    case NewlineStandard.Windows: {
                            // 第一種型式，Windows 型式
                            ByCharList.Insert(I, _NewLineCharCR);
                            StartKey = I + 2;
                            break;
                        }
                    case NewlineStandard.Macintosh: {
                            // 第二種型式，Macintosh 型式
                            ByCharList[I] = _NewLineCharCR;
                            StartKey = I + 1;
                            break;
                        }
                    case NewlineStandard.Unix: {
                            // 第三種型式，Unix 型式
                            StartKey = I + 1;
                            break;
                        }
                    case NewlineStandard.UnicodeLineSeparator: {
                            // 第四種型式，UnicodeLineSeparator 型式
                            ByCharList[I] = _NewLineCharLS;
                            StartKey = I + 1;
                            break;
                        }
                    case NewlineStandard.UnicodeParagraphSeparator: {
                            // 第五種型式，UnicodeParagraphSeparator 型式
                            ByCharList[I] = _NewLineCharPS;
                            StartKey = I + 1;
                            break;
                        }
                }
            }
        }
        /// <summary>
        /// Replaces each occurrence of ByChar (LS or PS as called here) with the target's newline
        /// char, while Windows leaves them as they are. Only single chars are written, so no index
        /// shifts and StartKey = I + 1 always advances past the converted char.
        /// </summary>
        private static void NewlineStandardizationForChar(List<char> ByCharList, NewlineStandard ByNewlineStandard, char ByChar)
        {
            int I = -1;
            int StartKey = 0;
            I = -1;
            StartKey = 0;
            while (true) {
                I = ByCharList.IndexOf(ByChar, StartKey);
                if (I == -1)
                    break; 
                switch (ByNewlineStandard) {
                    case NewlineStandard.Windows: {
                            // Windows 型式，忽略該階段動作
                            StartKey = I + 1;
                            break;
                        }
                    case NewlineStandard.Macintosh: {
                            // Macintosh 型式
                            ByCharList[I] = _NewLineCharCR;
                            StartKey = I + 1;
                            break;
                        }
                    case NewlineStandard.Unix: {
                            // Unix 型式
                            ByCharList[I] = _NewLineCharLF;
                            StartKey = I + 1;
                            break;
                        }
                    case NewlineStandard.UnicodeLineSeparator: {
                            // UnicodeLineSeparator 型式
                            ByCharList[I] = _NewLineCharLS;
                            StartKey = I + 1;
                            break;
                        }
                    case NewlineStandard.UnicodeParagraphSeparator: {
                            // UnicodeParagraphSeparator 型式
                            ByCharList[I] = _NewLineCharPS;
                            StartKey = I + 1;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Counts bytes with EncodingFormat.Default.
        /// </summary>
        public static string Break(string ByExpression,int ByMaxLength)
        {
            return Break(ByExpression,ByMaxLength,EncodingFormat.Default);
        }
        /// <summary>
        /// Returns the longest prefix whose encoded size fits in ByMaxLength bytes, counting each
        /// char's bytes on its own. With UTF-8 and a limit of 4, "ab中" costs 1 + 1 + 3, so the loop
        /// stops at 中 and returns "ab". Null or empty text or a limit of 0 or less gives an empty
        /// string.
        /// </summary>
        public static string Break(string ByExpression,int ByMaxLength,EncodingFormat ByEncodingFormat)
        {
            if (string.IsNullOrEmpty(ByExpression) || ByMaxLength <= 0)
                return string.Empty;
            else {
                // Encodings.GetEncoding maps the enum value to an Encoding; a null result means
                // the format cannot be used and is reported as an ArgumentException naming
                // ByEncodingFormat.
                System.Text.Encoding E = DralaTix.Encodings.GetEncoding(ByEncodingFormat);
                if (E == null) {
                    string messageString = "不支援以 " + ByEncodingFormat.ToString() + " 的編碼模式來計算";
                    System.ArgumentException ex = new System.ArgumentException(messageString,"ByEncodingFormat");
                    throw ex;
                }
                char[] N = ByExpression.ToCharArray();
                int L = 0;
                int K = 0;
                int Maximum = N.Length - 1;
                int I = 0;
                for (I = 0;I <= Maximum;I++) {
                    // Each char is encoded separately through ToString(), so the size is summed
                    // char by char rather than taken from the whole string.
                    K = E.GetByteCount(N[I].ToString());
                    if (L + K > ByMaxLength) {
                        break;
                    } 
                    L += K;
                }
                if (L == 0)
                    return string.Empty;
                else
                    return new string(N,0,I);
            }
        }
        /// <summary>
        /// Byte count of the whole string in the chosen encoding; null or empty text counts as 0
        /// before the encoding is even looked up.
        /// </summary>
        public static int ByteLength(string ByExpression, EncodingFormat ByEncodingFormat)
        {
            if (string.IsNullOrEmpty(ByExpression))
                return 0;
            else {
                System.Text.Encoding E = Encodings.GetEncoding(ByEncodingFormat);
                if (E == null) {
                    string messageString = "不支援以 " + ByEncodingFormat.ToString() + " 的編碼模式來計算";
                    System.ArgumentException ex = new System.ArgumentException(messageString,"ByEncodingFormat");
                    throw ex;
                }
                return E.GetByteCount(ByExpression);
            }
        }
        /// <summary>
        /// Puts the separator between every pair of slots, null ones included, so {"a", null, "b"}
        /// with "," gives "a,,b". A null array gives null, an empty array an empty string, and a
        /// null separator is treated as empty.
        /// </summary>
        public static string Join(string[] ByExpression, string BySeparator)
        {
            if (ByExpression == null)
                return null;
            else if (ByExpression.Length == 0)
                return string.Empty;
            else {
                int Maximum = 0;
                int I = 0;
                if (BySeparator == null)
                    BySeparator = string.Empty;
                Maximum = ByExpression.Length - 1;
                System.Text.StringBuilder SB = new System.Text.StringBuilder();
                for (I = 0; I <= Maximum; I++) {
                    if (ByExpression[I] != null)
                        SB.Append(ByExpression[I].ToString());
                    // No separator after the last slot, so n slots always get n - 1 separators.
                    if (I != Maximum)
                        SB.Append(BySeparator);
                }
                return SB.ToString();
            }
        }
        /// <summary>
        /// Generic form of Join: each non-null element contributes its ToString() text, under the
        /// same null and separator rules.
        /// </summary>
        public static string Join<T>(T[] ByExpression, string BySeparator)
        {
            if (ByExpression == null)
                return null;
            else if (ByExpression.Length == 0)
                return string.Empty;
            else {
                int Maximum = 0;
                int I = 0;
                if (BySeparator == null)
                    BySeparator = string.Empty;
                Maximum = ByExpression.Length - 1;
                System.Text.StringBuilder SB = new System.Text.StringBuilder();
                for (I = 0; I <= Maximum; I++) {
                    if (ByExpression[I] != null)
                        SB.Append(ByExpression[I].ToString());
                    if (I != Maximum)
                        SB.Append(BySeparator);
                }
                return SB.ToString();
            }
        }
        /// <summary>
        /// Cuts ByEnd chars off the end, so ("abcdef", 2) gives "abcd". Null or empty text comes
        /// back as is, 0 returns the input, a count at or above the text length gives an empty
        /// string, and a negative count throws InvalidOperationException.
        /// </summary>
        public static string SubStringStartTo(string ByExpression, int ByEnd)
        {
            if (string.IsNullOrEmpty(ByExpression))
                return ByExpression;
            else if (ByEnd == 0)
                return ByExpression;
            else {
                int Length = 0;
                string Result = string.Empty;
                // Checked after the zero test, so only negative counts reach this throw.
                if (ByEnd < 0) {
                    string messageString = "扣除結尾的字元數必須大於或等於 0";
                    System.InvalidOperationException ex = new System.InvalidOperationException(messageString);
                    throw ex;
                }
                if (ByEnd >= ByExpression.Length)
                    return string.Empty;
                else {
                    // Example: length 6 and ByEnd 2 keep the first 4 chars.
                    Length = ByExpression.Length - ByEnd;
                    Result = ByExpression.Substring(0, Length);
                    return Result;
                }
            }
        }
        /// <summary>
        /// From width column ByStart to the end of the text, with the shared widths.
        /// </summary>
        public static string SubStringWidth(string ByExpression, int ByStart)
        {
            return SubStringWidth(ByExpression, ByStart, -1, _HalfWidth, _FullWidth);
        }
        /// <summary>
        /// ByLength is a width, not a char count; -1 means take the rest of the text.
        /// </summary>
        public static string SubStringWidth(string ByExpression, int ByStart, int ByLength)
        {
            return SubStringWidth(ByExpression, ByStart, ByLength, _HalfWidth, _FullWidth);
        }
        /// <summary>
        /// Rest of the text from ByStart, with caller-given widths.
        /// </summary>
        public static string SubStringWidth(string ByExpression, int ByStart, int ByHalfWidth, int ByFullWidth)
        {
            return SubStringWidth(ByExpression, ByStart, -1, ByHalfWidth, ByFullWidth);
        }
        /// <summary>
        /// Cuts a span by display width: chars 0–127 count ByHalfWidth, the others ByFullWidth,
        /// ByStart is the one-based column where the span begins and ByLength its width, or -1 for
        /// the rest. Null or empty text is returned as is and a length of 0 gives an empty string;
        /// both cases return before any argument is checked.
        /// </summary>
        public static string SubStringWidth(string ByExpression, int ByStart, int ByLength, int ByHalfWidth, int ByFullWidth)
        {
            if (string.IsNullOrEmpty(ByExpression))
                return ByExpression;
            else if (ByLength == 0)
                return string.Empty;
            else {
                int LauLength = 0;
                char[] N = null;
                int Maximum = 0;
                int KeyWordStart = 0;
                System.Collections.Generic.List<char> R = null;
                int I = 0;
                // Only -1 is allowed below zero, as the marker for an unbounded length.
                if (ByLength < (-1)) {
                    string messageString = "擷取的長度大於等於 0 或等於 -1";
                    System.ArgumentOutOfRangeException ex = new System.ArgumentOutOfRangeException("ByLength",ByLength,messageString);
                    throw ex;
                }
                if (ByStart < 1) {
                    string messageString = "擷取的起始字元位置必須大於等於 1";
                    System.ArgumentOutOfRangeException ex = new System.ArgumentOutOfRangeException("ByStart",ByStart,messageString);
                    throw ex;
                }
                if (ByHalfWidth < 1) {
                    string messageString = "半形字元的計算寬度必須大於 0";
                    System.ArgumentOutOfRangeException ex = new System.ArgumentOutOfRangeException("ByHalfWidth",ByHalfWidth,messageString);
                    throw ex;
                }
                if (ByFullWidth < 1) {
                    string messageString = "全形字元的計算寬度必須大於 0";
                    System.ArgumentOutOfRangeException ex = new System.ArgumentOutOfRangeException("ByFullWidth",ByFullWidth,messageString);
                    throw ex;
                }
                // KeyWordStart sums the width skipped so far and LauLength the width taken; chars
                // are collected once KeyWordStart reaches ByStart - 1.
                LauLength = 0;
                N = ByExpression.ToCharArray();
                Maximum = N.Length - 1;
                KeyWordStart = 0;
                R = new List<char>();
                for (I = 0; I <= Maximum; I++) {
                    // Chars 0–127 count as half width and all others as full width, the same split
                    // that MeasureLength uses.
                    if (N[I] >= 0 && N[I] <= 127) {
                        if (KeyWordStart >= ByStart - 1) {
                            // A half-width char is taken while the taken width stays within
                            // ByLength; the first one that would overflow ends the scan.
                            if (LauLength + ByHalfWidth <= ByLength || ByLength == -1) {
                                R.Add(N[I]);
                                LauLength += ByHalfWidth;
                            } else {
                                break;
                            }
                        } else {
                            // Still before the start column: the half-width char is skipped and
                            // its width added to the skipped total.
                            if (KeyWordStart + ByHalfWidth <= ByStart || ByLength == -1) {
                                KeyWordStart += ByHalfWidth;
                            } else {
                                // 丟棄粗粒值
                            }
                        }
                    } else {
                        // Trace with widths 1 and 2, "ab中文c", start 3 and length 3: a and b are
                        // skipped (KeyWordStart 2), 中 is taken (width 2), and 文 would make 4 > 3,
                        // so a space is added in its place and the scan stops, giving "中 ".
                        if (KeyWordStart >= ByStart - 1) {
                            if (LauLength + ByFullWidth <= ByLength || ByLength == -1) {
                                R.Add(N[I]);
                                LauLength += ByFullWidth;
                            } else {
                                // A full-width char cut by the end of the span becomes one
                                // trailing space, and the scan ends there.
                                if (LauLength + ByFullWidth > ByLength) {
                                    R.Add(' ');
                                    break;
                                }
                                break;
                            }
                        } else {
                            // A full-width char that begins before the start column is skipped.
                            // With widths 1 and 2, "a中文" and start 3, a and 中 are skipped
                            // (KeyWordStart 3) and the result is "文". The space branch needs
                            // KeyWordStart + full width > ByStart while KeyWordStart < ByStart -
                            // 1, which a full width of 2 can never satisfy, so only wider full
                            // widths reach it.
                            if (KeyWordStart + ByFullWidth > ByStart) {
                                KeyWordStart += ByFullWidth;
                                R.Add(' ');
                            } else {
                                if (KeyWordStart + ByFullWidth <= ByStart) {
                                    KeyWordStart += ByFullWidth;
                                } else {
                                    // 丟棄粗粒值
                                }
                            }
                        }
                    }
                }
                // The collected chars, plus any space standing in for a cut full-width char, form
                // the result.
                return new string(R.ToArray());
            }
        }
        /// <summary>
        /// Splits the paragraph on NewLine and searches it line by line for the text between two
        /// keywords, with the shared widths.
        /// </summary>
        public static string Interior(string ByParagraph, string ByKeyWord1, string ByKeyWord2, bool IsIncludeKeyWord1, bool IsIncludeKeyWord2)
        {
            if (string.IsNullOrEmpty(ByParagraph))
                return ByParagraph;
            else {
                string[] Passages = ByParagraph.Split(new string[] { _NewLine }, System.StringSplitOptions.None);
                return Interior(Passages, ByKeyWord1, ByKeyWord2, IsIncludeKeyWord1, IsIncludeKeyWord2, _HalfWidth, _FullWidth);
            }
        }
        /// <summary>
        /// Same search with caller-given widths, which are checked before the split.
        /// </summary>
        public static string Interior(string ByParagraph, string ByKeyWord1, string ByKeyWord2, bool IsIncludeKeyWord1, bool IsIncludeKeyWord2, int ByHalfWidth, int ByFullWidth)
        {
            if (string.IsNullOrEmpty(ByParagraph))
                return ByParagraph;
            else {
                string[] Passages;
                if (ByHalfWidth < 1) {
                    string messageString = "半形字元的計算寬度必須大於 0";
                    System.ArgumentOutOfRangeException ex = new System.ArgumentOutOfRangeException("ByHalfWidth",ByHalfWidth,messageString);
                    throw ex;
                }
                if (ByFullWidth < 1) {
                    string messageString = "全形字元的計算寬度必須大於 0";
                    System.ArgumentOutOfRangeException ex = new System.ArgumentOutOfRangeException("ByFullWidth",ByFullWidth,messageString);
                    throw ex;
                }
                // Lines are split on the shared NewLine, so text using another newline form stays
                // on one line.
                Passages = ByParagraph.Split(new string[] { _NewLine }, System.StringSplitOptions.None);
                return Interior(Passages, ByKeyWord1, ByKeyWord2, IsIncludeKeyWord1, IsIncludeKeyWord2, ByHalfWidth, ByFullWidth);
            }
        }
        /// <summary>
        /// Array form with the shared widths.
        /// </summary>
        public static string Interior(string[] ByPassages, string ByKeyWord1, string ByKeyWord2, bool IsIncludeKeyWord1, bool IsIncludeKeyWord2)
        {
            return Interior(ByPassages,ByKeyWord1,ByKeyWord2,IsIncludeKeyWord1,IsIncludeKeyWord2,_HalfWidth,_FullWidth);
        }
        public static string Interior(string[] ByPassages, string ByKeyWord1, string ByKeyWord2, bool IsIncludeKeyWord1, bool IsIncludeKeyWord2, int ByHalfWidth, int ByFullWidth)
        {
            if (ByPassages == null)
                return null;
            else if (ByPassages.Length == 0)
                return string.Empty;
            else {
                WordLocation L1 = null;
                WordLocation L2 = null;
                int Maximum = 0;
                int I = 0;
                int P = 0;
                int KeyWordStart = 0;
                if (ByHalfWidth < 1) {
                    string messageString = "半形字元的計算寬度必須大於 0";
                    System.ArgumentOutOfRangeException ex = new System.ArgumentOutOfRangeException("ByHalfWidth",ByHalfWidth,messageString);
                    throw ex;
                }
                if (ByFullWidth < 1) {
                    string messageString = "全形字元的計算寬度必須大於 0";
                    System.ArgumentOutOfRangeException ex = new System.ArgumentOutOfRangeException("ByFullWidth",ByFullWidth,messageString);
                    throw ex;
                }
                L1 = null;
                L2 = null;
                if (string.IsNullOrEmpty(ByKeyWord1)) {
                    // 關鍵字1 為空
                    L1 = new WordLocation(ByKeyWord1,1,0);
                    L1.Include = IsIncludeKeyWord1;
                    L1.HalfWidth = ByHalfWidth;
                    L1.FullWidth = ByFullWidth;
                    L1.NewLine = _NewLine;
                }
                Maximum = ByPassages.Length - 1;
                P = 0;
                KeyWordStart = 0;
                for (I = 0; I <= Maximum; I++) {
                    // Each line search starts at position 1. Positions are one-based, as
                    // WordLocation reads them, so a hit is P > 0.
                    KeyWordStart = 1;
                    if (L1 == null) {
                        // IndexOf is zero-based; adding one turns a hit into a one-based column
                        // and a miss (-1) into 0, which the test below checks.
                        P = ByPassages[I].IndexOf(ByKeyWord1,KeyWordStart - 1) + 1;
                        if (P > 0) {
                            L1 = new WordLocation(ByKeyWord1,I + 1,P);
                            L1.Include = IsIncludeKeyWord1;
                            L1.HalfWidth = ByHalfWidth;
                            L1.FullWidth = ByFullWidth;
                            L1.NewLine = _NewLine;
                            // When the first keyword is kept, the second search may start one
                            // column after the keyword's first char. Otherwise the loop index
                            // jumps to the keyword's last line (LastLineOf is one-based, hence -
                            // 1) and the search begins after the column that MaxCharacterWidthOf
                            // reports.
                            if (L1.Include)
                                KeyWordStart = P + 1;
                            else {
                                I = L1.LastLineOf - 1;
                                KeyWordStart = L1.MaxCharacterWidthOf + 1;
                            }
                        }
                    }
                    // The second keyword is searched in the same iteration that found the first,
                    // so both can lie on one line; the break keeps the earliest match.
                    if (L1 != null) {
                        P = ByPassages[I].IndexOf(ByKeyWord2,KeyWordStart - 1) + 1;
                        if (P > 0) {
                            L2 = new WordLocation(ByKeyWord2,I + 1,P);
                            L2.Include = IsIncludeKeyWord2;
                            L2.HalfWidth = ByHalfWidth;
                            L2.FullWidth = ByFullWidth;
                            L2.NewLine = _NewLine;
                            break;
                        }
                    }
                }
                // A missing keyword gives an empty string rather than null.
                if (L1 == null || L2 == null)
                    return string.Empty;
                else
                    return Interior(ByPassages, L1, L2, ByHalfWidth, ByFullWidth);
            }
        }
        /// <summary>
        /// Cuts between two given locations in a NewLine-separated paragraph, with the shared
        /// widths.
        /// </summary>
        public static string Interior(string ByParagraph, WordLocation ByKeyWordLocation1, WordLocation ByKeyWordLocation2)
        {
            if (string.IsNullOrEmpty(ByParagraph))
                return ByParagraph;
            else {
                string[] Passages = ByParagraph.Split(new string[] { _NewLine }, System.StringSplitOptions.None);
                return Interior(Passages, ByKeyWordLocation1, ByKeyWordLocation2, _HalfWidth, _FullWidth);
            }
        }
        /// <summary>
        /// Widths are checked only for non-empty text, because null or empty returns first.
        /// </summary>
        public static string Interior(string ByParagraph, WordLocation ByKeyWordLocation1, WordLocation ByKeyWordLocation2, int ByHalfWidth, int ByFullWidth)
        {
            if (string.IsNullOrEmpty(ByParagraph))
                return ByParagraph;
            else {
                string[] Passages;
                if (ByHalfWidth < 1) {
                    string messageString = "半形字元的計算寬度必須大於 0";
                    System.ArgumentOutOfRangeException ex = new System.ArgumentOutOfRangeException("ByHalfWidth",ByHalfWidth,messageString);
                    throw ex;
                }
                if (ByFullWidth < 1) {
                    string messageString = "全形字元的計算寬度必須大於 0";
                    System.ArgumentOutOfRangeException ex = new System.ArgumentOutOfRangeException("ByFullWidth",ByFullWidth,messageString);
                    throw ex;
                }
                Passages = ByParagraph.Split(new string[] { _NewLine }, System.StringSplitOptions.None);
                return Interior(Passages, ByKeyWordLocation1, ByKeyWordLocation2, ByHalfWidth, ByFullWidth);
            }
        }
        /// <summary>
        /// Array form with the shared widths.
        /// </summary>
        public static string Interior(string[] ByPassages, WordLocation ByKeyWordLocation1, WordLocation ByKeyWordLocation2)
        {
            return Interior(ByPassages,ByKeyWordLocation1,ByKeyWordLocation2,_HalfWidth,_FullWidth);
        }
        /// <summary>
        /// Turns two WordLocation values into a line range and a column window, then cuts that
        /// window out of every line in the range with SubStringWidth and joins the pieces with
        /// NewLine. The result is a rectangular block: the columns fixed by the first location
        /// apply to every line, not just the first one.
        /// </summary>
        public static string Interior(string[] ByPassages, WordLocation ByKeyWordLocation1, WordLocation ByKeyWordLocation2, int ByHalfWidth, int ByFullWidth)
        {
            if (ByPassages == null)
                return null;
            else if (ByPassages.Length == 0)
                return string.Empty;
            else {
                int L1Line = 0;
                int L2Line = 0;
                int L1KeyWordStart = 0;
                int L2KeyWordStart = 0;
                int WordWidth = 0;
                System.Collections.Generic.List<string> R = null;
                string C = null;
                int I = 0;
                string Result = null;
                if (ByHalfWidth < 1) {
                    string messageString = "半形字元的計算寬度必須大於 0";
                    System.ArgumentOutOfRangeException ex = new System.ArgumentOutOfRangeException("ByHalfWidth",ByHalfWidth,messageString);
                    throw ex;
                }
                if (ByFullWidth < 1) {
                    string messageString = "全形字元的計算寬度必須大於 0";
                    System.ArgumentOutOfRangeException ex = new System.ArgumentOutOfRangeException("ByFullWidth",ByFullWidth,messageString);
                    throw ex;
                }
                // A null location gives an empty string, and two locations without words select
                // the whole text, rejoined with NewLine.
                if (ByKeyWordLocation1 == null || ByKeyWordLocation2 == null)
                    return string.Empty;
                else if ((!ByKeyWordLocation1.HasWord) && (!ByKeyWordLocation2.HasWord))
                    return string.Join(_NewLine, ByPassages);
                else {
                    // An included first keyword starts the block at its own line and column. An
                    // excluded one starts on its last line, one column past MaxCharacterWidthOf,
                    // or at that column itself when WordWidth is 0.
                    if (ByKeyWordLocation1.HasWord) {
                        if (ByKeyWordLocation1.Include) {
                            L1Line = ByKeyWordLocation1.LineOf;
                            L1KeyWordStart = ByKeyWordLocation1.CharacterOf;
                        } else {
                            L1Line = ByKeyWordLocation1.LastLineOf;
                            if (ByKeyWordLocation1.WordWidth == 0)
                                L1KeyWordStart = ByKeyWordLocation1.MaxCharacterWidthOf;
                            else
                                L1KeyWordStart = ByKeyWordLocation1.MaxCharacterWidthOf + 1;
                        }
                    } else {
                        L1Line = 1;
                        L1KeyWordStart = 1;
                    }
                    // An included second keyword ends the block on its last line at
                    // MaxCharacterWidthOf (one less when WordWidth is 0); an excluded one ends it
                    // on its first line, one column before the keyword starts.
                    if (ByKeyWordLocation2.HasWord) {
                        if (ByKeyWordLocation2.Include) {
                            L2Line = ByKeyWordLocation2.LastLineOf;
                            if (ByKeyWordLocation2.WordWidth == 0)
                                L2KeyWordStart = ByKeyWordLocation2.MaxCharacterWidthOf - 1;
                            else
                                L2KeyWordStart = ByKeyWordLocation2.MaxCharacterWidthOf;
                        } else {
                            L2Line = ByKeyWordLocation2.LineOf;
                            L2KeyWordStart = ByKeyWordLocation2.CharacterOf - 1;
                        }
                    } else {
                        // Without a second word the block runs to the last line, and the -1 end
                        // tells SubStringWidth to take each line to its end.
                        L2Line = ByPassages.Length;
                        L2KeyWordStart = -1;
                    }
                    // An end column left of the start column cannot form a window, so this throws
                    // InvalidOperationException.
                    if (L2KeyWordStart != -1 && L2KeyWordStart < L1KeyWordStart) {
                        string messageString = "關鍵字未以適當距離隔開，處理作業無效";
                        System.InvalidOperationException ex = new System.InvalidOperationException(messageString);
                        throw ex;
                    }
                    // The window width is inclusive: start 3 and end 7 give a width of 5, so each
                    // line yields columns 3 to 7.
                    if (L2KeyWordStart == -1)
                        WordWidth = -1;
                    else
                        WordWidth = L2KeyWordStart - L1KeyWordStart + 1;
                    R = new System.Collections.Generic.List<string>();
                    C = null;
                    // Line numbers are one-based here, hence ByPassages[I - 1].
                    for (I = L1Line; I <= L2Line; I++) {
                        C = SubStringWidth(ByPassages[I - 1],L1KeyWordStart,WordWidth,ByHalfWidth,ByFullWidth);
                        R.Add(C);
                    }
                    Result = string.Join(_NewLine, R.ToArray());
                    return Result;
                }
            }
        }
        /// <summary>
        /// Null or empty text becomes DBNull.Value and any other text is returned as itself, typed
        /// as object.
        /// </summary>
        public static object EstimateToDBNull(string ByExpression)
        {
            if (string.IsNullOrEmpty(ByExpression))
                return System.DBNull.Value;
            else
                return ByExpression;
        }
        /// <summary>
        /// Defaults: missing parts come from D and bad input never throws.
        /// </summary>
        public static System.TimeSpan EstimateToTimeSpan(string ByExpression)
        {
            return EstimateToTimeSpan(ByExpression, DateTimeMessingPartInstead.NowDateTime, false);
        }
        public static System.TimeSpan EstimateToTimeSpan(string ByExpression, DateTimeMessingPartInstead ByMessingPartInstead)
        {
            return EstimateToTimeSpan(ByExpression, ByMessingPartInstead, false);
        }
        public static System.TimeSpan EstimateToTimeSpan(string ByExpression, bool IsThrowException)
        {
            return EstimateToTimeSpan(ByExpression, DateTimeMessingPartInstead.NowDateTime, IsThrowException);
        }
        /// <summary>
        /// Reads loose time text into a TimeSpan. Text that already fits the TimeSpan format is
        /// parsed directly; otherwise it is split on ':', or cut by length when there is no colon,
        /// into hour, minute and second strings ordered by the configured TimeSpan pattern. Each
        /// part is checked (hour 0–23, minute and second 0–59); an empty or bad part is replaced
        /// from D, or raises DateTimeEstimationException when IsThrowException is set. The parts
        /// are then padded to two digits and parsed exactly with "hh\:mm\:ss".
        /// </summary>
        public static System.TimeSpan EstimateToTimeSpan(string ByExpression, DateTimeMessingPartInstead ByMessingPartInstead, bool IsThrowException)
        {
            System.DateTime D = default(System.DateTime);
            string H = "";
            string M = "";
            string S = "";
            string[] Pars = null;
            int Last = 0;
            int I = 0;
            System.TimeSpan Output = default(System.TimeSpan);
            // Null or empty text gives a zero TimeSpan unless throwing is requested, and so does
            // text longer than 8 chars, the size of hh:mm:ss.
            if (string.IsNullOrEmpty(ByExpression)) {
                if (IsThrowException) {
                    DateTimeEstimationException ex = new DateTimeEstimationException(ByExpression,string.Empty,DateTimeEstimationErrorType.TimeExpressionNull);
                    throw ex;
                }
                return new System.TimeSpan(0L);
            } else if (ByExpression.Length > 8) {
                if (IsThrowException) {
                    DateTimeEstimationException ex = new DateTimeEstimationException(ByExpression,"8",DateTimeEstimationErrorType.OverLength);
                    throw ex;
                }
                return new System.TimeSpan(0L);
            } else if (IsTimeSpan(ByExpression))
                return ToTimeSpan(ByExpression);
            else {
                // D is read once, so every filled-in part comes from the same value of
                // Environments.DateTime.
                D = Environments.DateTime;
                H = "";
                M = "";
                S = "";
                // The number of parts chooses the case: no colon, one colon or two colons.
                Pars = ByExpression.Split(new char[] { ':' });
                Last = Pars.Length - 1;
                switch (Last) {
                    case 0: {
                            int L = ByExpression.Length;
                            switch (L) {
                                // One or two digits without a colon are minutes, so "5" becomes
                                // minute 05 with hour and second taken from D.
                                case 1:
                                case 2: {
                                        M = ByExpression.PadLeft(2,'0');
                                        break;
                                    }
                                // Three or four digits: the last two are minutes and the rest the
                                // hour, so "930" gives hour 09 and minute 30, with seconds from D.
                                case 3:
                                case 4: {
                                        if (Formatters.TimeSpanFormatter.TimeSpanPattern.MinutePattern.Specifier != DateSystem.MinuteSpecifier.None && Formatters.TimeSpanFormatter.TimeSpanPattern.HourPattern.Specifier != DateSystem.HourSpecifier.None && Formatters.TimeSpanFormatter.TimeSpanPattern.MinutePattern.Order > Formatters.TimeSpanFormatter.TimeSpanPattern.HourPattern.Order) {
                                            M = ByExpression.Substring(L - 2,2);
                                            H = ByExpression.Substring(0,L - 2).PadLeft(2,'0');
                                        } else {
                                            M = ByExpression.Substring(L - 2,2);
                                            H = ByExpression.Substring(0,L - 2).PadLeft(2,'0');
                                        }
                                        break;
                                    }
                                case 5:
                                case 6: {
                                        // This branch applies when the pattern has hour, minute
                                        // and second and puts seconds after both: digits from
                                        // index 4 on are seconds and the first four are hour and
                                        // minute. Otherwise the seconds lead and the last four
                                        // digits are hour and minute.
                                        if (Formatters.TimeSpanFormatter.TimeSpanPattern.HourPattern.Specifier != DateSystem.HourSpecifier.None && Formatters.TimeSpanFormatter.TimeSpanPattern.MinutePattern.Specifier != DateSystem.MinuteSpecifier.None && Formatters.TimeSpanFormatter.TimeSpanPattern.SecondPattern.Specifier != DateSystem.SecondSpecifier.None && Formatters.TimeSpanFormatter.TimeSpanPattern.SecondPattern.Order > Formatters.TimeSpanFormatter.TimeSpanPattern.HourPattern.Order && Formatters.TimeSpanFormatter.TimeSpanPattern.SecondPattern.Order > Formatters.TimeSpanFormatter.TimeSpanPattern.MinutePattern.Order) {
                                            // 2 - (L - 4) is the number of missing leading seconds
                                            // digits: 0 for six digits, 1 for five. For "12304", S
                                            // is the first seconds digit of D followed by "4".
                                            S = (D.ToString("ss").Substring(0,2 - (L - 4))) + ByExpression.Substring(4);
                                            // When the pattern puts the hour after the minute, the
                                            // first two digits are read as minutes.
                                            if (Formatters.TimeSpanFormatter.TimeSpanPattern.HourPattern.Specifier != DateSystem.HourSpecifier.None && Formatters.TimeSpanFormatter.TimeSpanPattern.MinutePattern.Specifier != DateSystem.MinuteSpecifier.None && Formatters.TimeSpanFormatter.TimeSpanPattern.HourPattern.Order > Formatters.TimeSpanFormatter.TimeSpanPattern.MinutePattern.Order) {
                                                H = ByExpression.Substring(2,2);
                                                M = ByExpression.Substring(0,2);
                                            } else {
                                                M = ByExpression.Substring(2,2);
                                                H = ByExpression.Substring(0,2);
                                            }
                                        } else {
                                            S = (D.ToString("ss").Substring(0,2 - (L - 4))) + ByExpression.Substring(0,L - 4);
                                            if (Formatters.TimeSpanFormatter.TimeSpanPattern.HourPattern.Specifier != DateSystem.HourSpecifier.None && Formatters.TimeSpanFormatter.TimeSpanPattern.MinutePattern.Specifier != DateSystem.MinuteSpecifier.None && Formatters.TimeSpanFormatter.TimeSpanPattern.HourPattern.Order > Formatters.TimeSpanFormatter.TimeSpanPattern.MinutePattern.Order) {
                                                M = ByExpression.Substring(L - 4,2);
                                                H = ByExpression.Substring(L - 2,2);
                                            } else {
                                                H = ByExpression.Substring(L - 4,2);
                                                M = ByExpression.Substring(L - 2,2);
                                            }
                                        }
                                        break;
                                    }
                                // Seven or more digits without a colon cannot be split, so the
                                // time of day of D is returned, or the exception is thrown.
                                default: {
                                        if (IsThrowException) {
                                            DateTimeEstimationException ex = new DateTimeEstimationException(ByExpression,string.Empty,DateTimeEstimationErrorType.EstimationToTimeFailure);
                                            throw ex;
                                        }
                                        return new System.TimeSpan(D.Hour,D.Minute,D.Second);
                                    }
                            }
                            break;
                        }
                    case 1: {
                            // "h:m" form: the first part is the hour when the pattern has both
                            // parts with the minute after the hour; in every other case the first
                            // part is the minute.
                            if (Formatters.TimeSpanFormatter.TimeSpanPattern.MinutePattern.Specifier != DateSystem.MinuteSpecifier.None && Formatters.TimeSpanFormatter.TimeSpanPattern.HourPattern.Specifier != DateSystem.HourSpecifier.None && Formatters.TimeSpanFormatter.TimeSpanPattern.MinutePattern.Order > Formatters.TimeSpanFormatter.TimeSpanPattern.HourPattern.Order) {
                                H = Pars[0];
                                M = Pars[1];
                            } else {
                                M = Pars[0];
                                H = Pars[1];
                            }
                            break;
                        }
                    case 2: {
                            // "h:m:s" form: seconds are the last part when the pattern puts
                            // seconds after hour and minute, and the first part otherwise; the
                            // hour/minute order inside follows the pattern as well.
                            if (Formatters.TimeSpanFormatter.TimeSpanPattern.HourPattern.Specifier != DateSystem.HourSpecifier.None && Formatters.TimeSpanFormatter.TimeSpanPattern.MinutePattern.Specifier != DateSystem.MinuteSpecifier.None && Formatters.TimeSpanFormatter.TimeSpanPattern.SecondPattern.Specifier != DateSystem.SecondSpecifier.None && Formatters.TimeSpanFormatter.TimeSpanPattern.SecondPattern.Order > Formatters.TimeSpanFormatter.TimeSpanPattern.HourPattern.Order && Formatters.TimeSpanFormatter.TimeSpanPattern.SecondPattern.Order > Formatters.TimeSpanFormatter.TimeSpanPattern.MinutePattern.Order) {
                                S = Pars[2];
                                if (Formatters.TimeSpanFormatter.TimeSpanPattern.HourPattern.Specifier != DateSystem.HourSpecifier.None && Formatters.TimeSpanFormatter.TimeSpanPattern.MinutePattern.Specifier != DateSystem.MinuteSpecifier.None && Formatters.TimeSpanFormatter.TimeSpanPattern.HourPattern.Order > Formatters.TimeSpanFormatter.TimeSpanPattern.MinutePattern.Order) {
                                    M = Pars[0];
                                    H = Pars[1];
                                } else {
                                    H = Pars[0];
                                    M = Pars[1];
                                }
                            } else {
                                S = Pars[0];
                                if (Formatters.TimeSpanFormatter.TimeSpanPattern.HourPattern.Specifier != DateSystem.HourSpecifier.None && Formatters.TimeSpanFormatter.TimeSpanPattern.MinutePattern.Specifier != DateSystem.MinuteSpecifier.None && Formatters.TimeSpanFormatter.TimeSpanPattern.HourPattern.Order > Formatters.TimeSpanFormatter.TimeSpanPattern.MinutePattern.Order) {
                                    M = Pars[1];
                                    H = Pars[2];
                                } else {
                                    H = Pars[1];
                                    M = Pars[2];
                                }
                            }
                            break;
                        }
                    // Three or more colons cannot be mapped onto hour, minute and second.
                    default: {
                            if (IsThrowException) {
                                DateTimeEstimationException ex = new DateTimeEstimationException(ByExpression,string.Empty,DateTimeEstimationErrorType.EstimationToTimeFailure);
                                throw ex;
                            }
                            return new System.TimeSpan(D.Hour,D.Minute,D.Second);
                        }
                }
                // An empty hour, as left by "5" or "30", is taken from D. Three or more digits, a
                // value outside 0–23 or a non-number are replaced from D too, or throw with
                // HourOverLength, HourOverRange or HourIncorrectCharacter.
                if (string.IsNullOrEmpty(H))
                    H = D.ToString("HH");
                else if (H.Length > 2) {
                    if (IsThrowException) {
                        DateTimeEstimationException ex = new DateTimeEstimationException(ByExpression,H,DateTimeEstimationErrorType.HourOverLength);
                        throw ex;
                    }
                    H = D.ToString("HH");
                } else if (int.TryParse(H,out I)) {
                    if (I > 23 || I < 0) {
                        if (IsThrowException) {
                            DateTimeEstimationException ex = new DateTimeEstimationException(ByExpression,H,DateTimeEstimationErrorType.HourOverRange);
                            throw ex;
                        }
                        H = D.ToString("HH");
                    }
                } else {
                    if (IsThrowException) {
                        DateTimeEstimationException ex = new DateTimeEstimationException(ByExpression,H,DateTimeEstimationErrorType.HourIncorrectCharacter);
                        throw ex;
                    }
                    H = D.ToString("HH");
                }
                // Minutes follow the same rules with the range 0–59.
                if (string.IsNullOrEmpty(M))
                    M = D.ToString("mm");
                else if (M.Length > 2) {
                    if (IsThrowException) {
                        DateTimeEstimationException ex = new DateTimeEstimationException(ByExpression,M,DateTimeEstimationErrorType.MinuteOverLength);
                        throw ex;
                    }
                    M = D.ToString("mm");
                } else if (int.TryParse(M,out I)) {
                    if (I > 59 || I < 0) {
                        if (IsThrowException) {
                            DateTimeEstimationException ex = new DateTimeEstimationException(ByExpression,M,DateTimeEstimationErrorType.MinuteOverRange);
                            throw ex;
                        }
                        M = D.ToString("mm");
                    }
                } else {
                    if (IsThrowException) {
                        DateTimeEstimationException ex = new DateTimeEstimationException(ByExpression,M,DateTimeEstimationErrorType.MinuteIncorrectCharacter);
                        throw ex;
                    }
                    M = D.ToString("mm");
                }
                // Seconds only get a value when five or six digits or three parts were given;
                // otherwise they come from D.
                if (string.IsNullOrEmpty(S))
                    S = D.ToString("ss");
                else {
                    // Seconds are padded on the left before the checks, so "7" becomes "07", and
                    // the length test that follows only catches three or more digits.
                    if (S.Length < 2)
                        S = S.PadLeft(2,'0');
                    if (string.IsNullOrEmpty(S))
                        S = D.ToString("ss");
                    else if (S.Length > 2) {
                        if (IsThrowException) {
                            DateTimeEstimationException ex = new DateTimeEstimationException(ByExpression,S,DateTimeEstimationErrorType.SecondOverLength);
                            throw ex;
                        }
                        S = D.ToString("ss");
                    } else if (int.TryParse(S,out I)) {
                        if (I > 59 || I < 0) {
                            if (IsThrowException) {
                                DateTimeEstimationException ex = new DateTimeEstimationException(ByExpression,S,DateTimeEstimationErrorType.SecondOverRange);
                                throw ex;
                            }
                            S = D.ToString("ss");
                        }
                    } else {
                        if (IsThrowException) {
                            DateTimeEstimationException ex = new DateTimeEstimationException(ByExpression,S,DateTimeEstimationErrorType.SecondIncorrectCharacter);
                            throw ex;
                        }
                        S = D.ToString("ss");
                    }
                }
                // Hour and minute are padded only here, after validation, so "9" becomes "09" for
                // the exact hh\:mm\:ss parse.
                if (H.Length < 2)
                    H = H.PadLeft(2,'0');
                if (M.Length < 2)
                    M = M.PadLeft(2,'0');
                // ToTimeSpan throws InvalidOperationException if the assembled string still does
                // not fit the exact format.
                Output = ToTimeSpan(H + ":" + M + ":" + S,"hh\\:mm\\:ss");
                return Output;
            }
        }
        /// <summary>
        /// Defaults: gaps are filled from D and bad input never throws.
        /// </summary>
        public static System.DateTime EstimateToDate(string ByExpression)
        {
            return EstimateToDate(ByExpression, DateTimeMessingPartInstead.NowDateTime, false);
        }
        public static System.DateTime EstimateToDate(string ByExpression, DateTimeMessingPartInstead ByMessingPartInstead)
        {
            return EstimateToDate(ByExpression, ByMessingPartInstead, false);
        }
        public static System.DateTime EstimateToDate(string ByExpression, bool IsThrowException)
        {
            return EstimateToDate(ByExpression, DateTimeMessingPartInstead.NowDateTime, IsThrowException);
        }
        /// <summary>
        /// Reads loose date text. Text that IsDateTime accepts goes straight to ToDateTime;
        /// otherwise it is split on '/', '\' or '-', or cut by length when there is no separator,
        /// into year, month and day strings ordered by the configured date pattern. Missing parts
        /// come from D, or are year 0001 and month and day 01 when ByMessingPartInstead is Default;
        /// bad parts are replaced from D or throw. Years of one to three digits are completed from
        /// D's year before the exact "yyyy/MM/dd" parse.
        /// </summary>
        public static System.DateTime EstimateToDate(string ByExpression, DateTimeMessingPartInstead ByMessingPartInstead, bool IsThrowException)
        {
            System.DateTime D = default(System.DateTime);
            string Y = "";
            string M = "";
            string d = "";
            string[] Pars = null;
            int Last = 0;
            int I = 0;
            System.DateTime Output = default(System.DateTime);
            // Null or empty text, or text longer than 10 chars (the size of yyyy/MM/dd), gives new
            // DateTime(0), that is DateTime.MinValue, unless throwing is requested.
            if (string.IsNullOrEmpty(ByExpression)) {
                if (IsThrowException) {
                    DateTimeEstimationException ex = new DateTimeEstimationException(ByExpression,string.Empty,DateTimeEstimationErrorType.EstimationToDateFailure);
                    throw ex;
                }
                return new System.DateTime(0L);
            } else if (ByExpression.Length > 10) {
                if (IsThrowException) {
                    DateTimeEstimationException ex = new DateTimeEstimationException(ByExpression,"10",DateTimeEstimationErrorType.OverLength);
                    throw ex;
                }
                return new System.DateTime(0L);
            } else if (IsDateTime(ByExpression))
                return ToDateTime(ByExpression);
            else {
                D = Environments.DateTime;
                Y = "";
                M = "";
                d = "";
                // The number of parts chooses the case: no separator, month and day, or year,
                // month and day.
                Pars = ByExpression.Split(new char[] { '/', '\\', '-' });
                Last = Pars.Length - 1;
                switch (Last) {
                    case 0: {
                            int L = ByExpression.Length;
                            switch (L) {
                                case 1:
                                // One or two digits alone are the day; month and year are filled
                                // later.
                                case 2: {
                                        d = ByExpression.PadLeft(2,'0');
                                        break;
                                    }
                                case 3:
                                case 4: {
                                        // Three or four digits: when the pattern has day and month
                                        // with the day after the month, the last two digits are
                                        // the day and the rest the month, so "315" is month 03,
                                        // day 15; otherwise the roles swap.
                                        if (Formatters.DateFormatter.DateTimePattern.DayPattern.Specifier != DateSystem.DaySpecifier.None && Formatters.DateFormatter.DateTimePattern.MonthPattern.Specifier != DateSystem.MonthSpecifier.None && Formatters.DateFormatter.DateTimePattern.DayPattern.Order > Formatters.DateFormatter.DateTimePattern.MonthPattern.Order) {
                                            d = ByExpression.Substring(L - 2,2);
                                            M = ByExpression.Substring(0,L - 2).PadLeft(2,'0');
                                        } else {
                                            M = ByExpression.Substring(L - 2,2);
                                            d = ByExpression.Substring(0,L - 2).PadLeft(2,'0');
                                        }
                                        break;
                                    }
                                case 5:
                                case 6: {
                                        // Five or six digits hold a shortened year. With the year
                                        // last in the pattern, the first four digits are month and
                                        // day and the rest replaces the tail of D's year: for six
                                        // digits, 4 - (6 - 4) = 2 leading digits of D's year are
                                        // kept and the last two input digits follow them.
                                        if (Formatters.DateFormatter.DateTimePattern.DayPattern.Specifier != DateSystem.DaySpecifier.None && Formatters.DateFormatter.DateTimePattern.MonthPattern.Specifier != DateSystem.MonthSpecifier.None && Formatters.DateFormatter.DateTimePattern.YearPattern.Specifier != DateSystem.YearSpecifier.None && Formatters.DateFormatter.DateTimePattern.YearPattern.Order > Formatters.DateFormatter.DateTimePattern.DayPattern.Order && Formatters.DateFormatter.DateTimePattern.YearPattern.Order > Formatters.DateFormatter.DateTimePattern.MonthPattern.Order) {
                                            Y = (D.ToString("yyyy").Substring(0,4 - (L - 4))) + ByExpression.Substring(4);
                                            if (Formatters.DateFormatter.DateTimePattern.DayPattern.Specifier != DateSystem.DaySpecifier.None && Formatters.DateFormatter.DateTimePattern.MonthPattern.Specifier != DateSystem.MonthSpecifier.None && Formatters.DateFormatter.DateTimePattern.DayPattern.Order > Formatters.DateFormatter.DateTimePattern.MonthPattern.Order) {
                                                d = ByExpression.Substring(2,2);
                                                M = ByExpression.Substring(0,2);
                                            } else {
                                                M = ByExpression.Substring(2,2);
                                                d = ByExpression.Substring(0,2);
                                            }
                                        } else {
                                            // With the year first, the leading L - 4 digits
                                            // complete D's year the same way and the last four are
                                            // read as month and then day.
                                            Y = (D.ToString("yyyy").Substring(0,4 - (L - 4))) + ByExpression.Substring(0,L - 4);
                                            if (Formatters.DateFormatter.DateTimePattern.DayPattern.Specifier != DateSystem.DaySpecifier.None && Formatters.DateFormatter.DateTimePattern.MonthPattern.Specifier != DateSystem.MonthSpecifier.None && Formatters.DateFormatter.DateTimePattern.DayPattern.Order > Formatters.DateFormatter.DateTimePattern.MonthPattern.Order) {
                                                M = ByExpression.Substring(L - 4,2);
                                                d = ByExpression.Substring(L - 2,2);
                                            } else {
                                                M = ByExpression.Substring(L - 4,2);
                                                d = ByExpression.Substring(L - 2,2);
                                            }
                                        }
                                        break;
                                    }
                                case 7:
                                case 8: {
                                        // Seven or eight digits carry a full year, left-padded to
                                        // four digits: everything from index 4 when the year is
                                        // last, otherwise the first L - 4 digits. The remaining
                                        // four digits are split into month and day by the pattern
                                        // flags.
                                        if (Formatters.DateFormatter.DateTimePattern.DayPattern.Specifier != DateSystem.DaySpecifier.None && Formatters.DateFormatter.DateTimePattern.MonthPattern.Specifier != DateSystem.MonthSpecifier.None && Formatters.DateFormatter.DateTimePattern.YearPattern.Specifier != DateSystem.YearSpecifier.None && Formatters.DateFormatter.DateTimePattern.YearPattern.Order > Formatters.DateFormatter.DateTimePattern.DayPattern.Order && Formatters.DateFormatter.DateTimePattern.YearPattern.Order > Formatters.DateFormatter.DateTimePattern.MonthPattern.Order) {
                                            Y = ByExpression.Substring(4).PadLeft(4,'0');
                                            if (Formatters.DateFormatter.DateTimePattern.DayPattern.Specifier != DateSystem.DaySpecifier.None && Formatters.DateFormatter.DateTimePattern.MonthPattern.Specifier != DateSystem.MonthSpecifier.None && Formatters.DateFormatter.DateTimePattern.DayPattern.Order > Formatters.DateFormatter.DateTimePattern.MonthPattern.Order) {
                                                M = ByExpression.Substring(2,2);
                                                d = ByExpression.Substring(0,2);
                                            } else {
                                                d = ByExpression.Substring(2,2);
                                                M = ByExpression.Substring(0,2);
                                            }
                                        } else {
                                            Y = ByExpression.Substring(0,L - 4).PadLeft(4,'0');
                                            if (Formatters.DateFormatter.DateTimePattern.DayPattern.Specifier != DateSystem.DaySpecifier.None && Formatters.DateFormatter.DateTimePattern.MonthPattern.Specifier != DateSystem.MonthSpecifier.None && Formatters.DateFormatter.DateTimePattern.DayPattern.Order > Formatters.DateFormatter.DateTimePattern.MonthPattern.Order) {
                                                M = ByExpression.Substring(L - 4,2);
                                                d = ByExpression.Substring(L - 2,2);
                                            } else {
                                                d = ByExpression.Substring(L - 4,2);
                                                M = ByExpression.Substring(L - 2,2);
                                            }
                                        }
                                        break;
                                    }
                                // Nine or ten digits without separators cannot be cut, so D's date
                                // is returned, or the exception is thrown.
                                default: {
                                        if (IsThrowException) {
                                            DateTimeEstimationException ex = new DateTimeEstimationException(ByExpression,string.Empty,DateTimeEstimationErrorType.EstimationToDateFailure);
                                            throw ex;
                                        }
                                        return D.Date;
                                    }
                            }
                            break;
                        }
                    case 1: {
                            // Two parts are month and day, and the pattern's day/month order
                            // decides which comes first.
                            if (Formatters.DateFormatter.DateTimePattern.DayPattern.Specifier != DateSystem.DaySpecifier.None && Formatters.DateFormatter.DateTimePattern.MonthPattern.Specifier != DateSystem.MonthSpecifier.None && Formatters.DateFormatter.DateTimePattern.DayPattern.Order > Formatters.DateFormatter.DateTimePattern.MonthPattern.Order) {
                                M = Pars[0];
                                d = Pars[1];
                            } else {
                                d = Pars[0];
                                M = Pars[1];
                            }
                            break;
                        }
                    case 2: {
                            // Three parts: the year is last when the pattern puts it after day and
                            // month, and first otherwise.
                            if (Formatters.DateFormatter.DateTimePattern.DayPattern.Specifier != DateSystem.DaySpecifier.None && Formatters.DateFormatter.DateTimePattern.MonthPattern.Specifier != DateSystem.MonthSpecifier.None && Formatters.DateFormatter.DateTimePattern.YearPattern.Specifier != DateSystem.YearSpecifier.None && Formatters.DateFormatter.DateTimePattern.YearPattern.Order > Formatters.DateFormatter.DateTimePattern.DayPattern.Order && Formatters.DateFormatter.DateTimePattern.YearPattern.Order > Formatters.DateFormatter.DateTimePattern.MonthPattern.Order) {
                                Y = Pars[2];
                                if (Formatters.DateFormatter.DateTimePattern.DayPattern.Specifier != DateSystem.DaySpecifier.None && Formatters.DateFormatter.DateTimePattern.MonthPattern.Specifier != DateSystem.MonthSpecifier.None && Formatters.DateFormatter.DateTimePattern.DayPattern.Order > Formatters.DateFormatter.DateTimePattern.MonthPattern.Order) {
                                    M = Pars[0];
                                    d = Pars[1];
                                } else {
                                    d = Pars[0];
                                    M = Pars[1];
                                }
                            } else {
                                Y = Pars[0];
                                if (Formatters.DateFormatter.DateTimePattern.DayPattern.Specifier != DateSystem.DaySpecifier.None && Formatters.DateFormatter.DateTimePattern.MonthPattern.Specifier != DateSystem.MonthSpecifier.None && Formatters.DateFormatter.DateTimePattern.DayPattern.Order > Formatters.DateFormatter.DateTimePattern.MonthPattern.Order) {
                                    M = Pars[1];
                                    d = Pars[2];
                                } else {
                                    d = Pars[1];
                                    M = Pars[2];
                                }
                            }
                            break;
                        }
                    // Four or more parts cannot be assigned to year, month and day.
                    default: {
                            if (IsThrowException) {
                                DateTimeEstimationException ex = new DateTimeEstimationException(ByExpression,string.Empty,DateTimeEstimationErrorType.EstimationToDateFailure);
                                throw ex;
                            }
                            return D.Date;
                        }
                }
                // An empty year is filled according to ByMessingPartInstead: D's year for
                // NowDateTime, 0001 for Default.
                if (string.IsNullOrEmpty(Y)) {
                    switch (ByMessingPartInstead) {
                        case DateTimeMessingPartInstead.NowDateTime: {
                                Y = D.ToString("yyyy");
                                break;
                            }
                        case DateTimeMessingPartInstead.Default: {
                                Y = "0001";
                                break;
                            }
                    }
                } else if (Y.Length > 4) {
                    if (IsThrowException) {
                        DateTimeEstimationException ex = new DateTimeEstimationException(ByExpression,Y,DateTimeEstimationErrorType.YearOverLength);
                        throw ex;
                    }
                    Y = D.ToString("yyyy");
                } else if (int.TryParse(Y,out I)) {
                    // A numeric year must lie in 1–9999, the range DateTime can represent.
                    if (I > 9999 || I < 1) {
                        if (IsThrowException) {
                            DateTimeEstimationException ex = new DateTimeEstimationException(ByExpression,Y,DateTimeEstimationErrorType.YearOverRange);
                            throw ex;
                        }
                        Y = D.ToString("yyyy");
                    }
                } else {
                    if (IsThrowException) {
                        DateTimeEstimationException ex = new DateTimeEstimationException(ByExpression,Y,DateTimeEstimationErrorType.YearOverRange);
                        throw ex;
                    }
                    Y = D.ToString("yyyy");
                }
                // The month follows the same fill and check rules, with the range 1–12.
                if (string.IsNullOrEmpty(M)) {
                    switch (ByMessingPartInstead) {
                        case DateTimeMessingPartInstead.NowDateTime: {
                                M = D.ToString("MM");
                                break;
                            }
                        case DateTimeMessingPartInstead.Default: {
                                M = "01";
                                break;
                            }
                    }
                } else if (M.Length > 2) {
                    if (IsThrowException) {
                        DateTimeEstimationException ex = new DateTimeEstimationException(ByExpression,M,DateTimeEstimationErrorType.MonthOverLength);
                        throw ex;
                    }
                    M = D.ToString("MM");
                } else if (int.TryParse(M,out I)) {
                    if (I > 12 || I < 1) {
                        if (IsThrowException) {
                            DateTimeEstimationException ex = new DateTimeEstimationException(ByExpression,M,DateTimeEstimationErrorType.MonthOverRange);
                            throw ex;
                        }
                        M = D.ToString("MM");
                    }
                } else {
                    if (IsThrowException) {
                        DateTimeEstimationException ex = new DateTimeEstimationException(ByExpression,M,DateTimeEstimationErrorType.MonthIncorrectCharacter);
                        throw ex;
                    }
                    M = D.ToString("MM");
                }
                // The day is filled from D or set to 01 by the same switch.
                if (string.IsNullOrEmpty(d)) {
                    switch (ByMessingPartInstead) {
                        case DateTimeMessingPartInstead.NowDateTime: {
                                d = D.ToString("dd");
                                break;
                            }
                        case DateTimeMessingPartInstead.Default: {
                                d = "01";
                                break;
                            }
                    }
                } else if (d.Length > 2) {
                    if (IsThrowException) {
                        DateTimeEstimationException ex = new DateTimeEstimationException(ByExpression,d,DateTimeEstimationErrorType.DayOverLength);
                        throw ex;
                    }
                    d = D.ToString("dd");
                } else if (int.TryParse(d,out I)) {
                    // The upper limit comes from DateTime.DaysInMonth for the parsed year and
                    // month, so day 31 is rejected for a 30-day month; this is also why year and
                    // month are checked first.
                    int DaysInMonth = System.DateTime.DaysInMonth(Convert.ToInt32(Y),Convert.ToInt32(M));
                    if (I > DaysInMonth || I < 1) {
                        if (IsThrowException) {
                            DateTimeEstimationException ex = new DateTimeEstimationException("日期 " + d + " 超出可以表示的範圍 (01~" + DaysInMonth.ToString() + ")",DateTimeEstimationErrorType.DayOverRange);
                            throw ex;
                        }
                        d = D.ToString("dd");
                    }
                } else {
                    if (IsThrowException) {
                        DateTimeEstimationException ex = new DateTimeEstimationException(ByExpression,d,DateTimeEstimationErrorType.DayIncorrectCharacter);
                        throw ex;
                    }
                    d = D.ToString("dd");
                }
                switch (Y.Length) {
                    case 1:
                    case 2: {
                            // One or two digits keep the first two digits of D's year and are
                            // left-padded, so "5" becomes D's first two digits followed by "05".
                            Y = D.ToString("yyyy").Substring(0,2) + Y.PadLeft(2,'0');
                            break;
                        }
                    case 3: {
                            // Three digits keep only the first digit of D's year.
                            Y = D.ToString("yyyy").Substring(0,1) + Y;
                            break;
                        }
                }
                if (M.Length < 2)
                    M = M.PadLeft(2,'0');
                if (d.Length < 2)
                    d = d.PadLeft(2,'0');
                // Month and day are two digits by now, so the string fits the exact format passed
                // to ToDateTime.
                Output = ToDateTime(Y + "/" + M + "/" + d,"yyyy/MM/dd");
                return Output;
            }
        }
        /// <summary>
        /// Default form: gaps are filled from D and bad input never throws.
        /// </summary>
        public static System.DateTime EstimateToDateTime(string ByExpression)
        {
            return EstimateToDateTime(ByExpression, DateTimeMessingPartInstead.NowDateTime, false);
        }
        public static System.DateTime EstimateToDateTime(string ByExpression, DateTimeMessingPartInstead ByMessingPartInstead)
        {
            return EstimateToDateTime(ByExpression, ByMessingPartInstead, false);
        }
        /// <summary>
        /// Reads loose date-and-time text. A space separates the date part from the time part;
        /// without a space, separators are stripped and the digits are cut after position 8. The
        /// date part goes through EstimateToDate and the time part through EstimateToTimeSpan with
        /// the same options, and the two results are added together.
        /// </summary>
        public static System.DateTime EstimateToDateTime(string ByExpression, DateTimeMessingPartInstead ByMessingPartInstead, bool IsThrowException)
        {
            System.DateTime D = default(System.DateTime);
            string StrDate = "";
            string StrTime = "";
            System.DateTime Output = default(System.DateTime);
            System.TimeSpan T = default(System.TimeSpan);
            // Null or empty text, or text longer than 19 chars (the size of yyyy/MM/dd HH:mm:ss),
            // gives DateTime.MinValue unless throwing is requested.
            if (string.IsNullOrEmpty(ByExpression)) {
                if (IsThrowException) {
                    DateTimeEstimationException ex = new DateTimeEstimationException(ByExpression,string.Empty,DateTimeEstimationErrorType.DateTimeExpressionNull);
                    throw ex;
                }
                return new System.DateTime(0L);
            } else if (ByExpression.Length > 19) {
                if (IsThrowException) {
                    DateTimeEstimationException ex = new DateTimeEstimationException(ByExpression,"19",DateTimeEstimationErrorType.OverLength);
                    throw ex;
                }
                return new System.DateTime(0L);
            } else if (IsDateTime(ByExpression))
                return ToDateTime(ByExpression);
            else {
                D = Environments.DateTime;
                StrDate = string.Empty;
                StrTime = string.Empty;
                // Only the first space splits; any later spaces stay inside the time part.
                if (ByExpression.IndexOf(" ") != -1) {
                    string[] SDRR = DivideHalf(ByExpression," ");
                    StrDate = SDRR[0];
                    StrTime = SDRR[1];
                } else {
                    // Date separators are removed before time separators, and the digit count that
                    // remains picks the cut below.
                    foreach (char C in _DateTrimChars) ByExpression = ByExpression.Replace(C.ToString(),"");
                    foreach (char C in _TimeTrimChars) ByExpression = ByExpression.Replace(C.ToString(),"");
                    int L = ByExpression.Length;
                    switch (L) {
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        // Up to eight digits are all date, and the time part is D formatted with
                        // the configured time format.
                        case 8: {
                                StrDate = ByExpression;
                                StrTime = D.ToString(Formatters.TimeFormatter.FormatString);
                                break;
                            }
                        case 9:
                        case 10:
                        case 11:
                        case 12:
                        case 13:
                        case 14: {
                                StrDate = ByExpression.Substring(0,8);
                                StrTime = ByExpression.Substring(8);
                                // Nine to fourteen digits: the first eight are the date and the
                                // rest begin a time that is completed from D. With 11 digits the
                                // time part has 3 digits, and D.ToString("HHmmss").Substring(3)
                                // appends D's last three time digits to make six.
                                StrTime += D.ToString("HHmmss").Substring(StrTime.Length);
                                break;
                            }
                        // Fifteen or more digits cannot be cut, so D's date is returned, or the
                        // exception is thrown.
                        default: {
                                if (IsThrowException) {
                                    DateTimeEstimationException E = new DateTimeEstimationException(ByExpression,string.Empty,DateTimeEstimationErrorType.EstimationToDateTimeFailure);
                                    throw E;
                                }
                                return D.Date;
                            }
                    }
                }
                Output = EstimateToDate(StrDate,ByMessingPartInstead,IsThrowException);
                T = EstimateToTimeSpan(StrTime,ByMessingPartInstead,IsThrowException);
                // The TimeSpan is added to the date result, so the date half and the time half are
                // estimated independently.
                Output = Output.Add(T);
                return Output;
            }
        }
        /// <summary>
        /// Without IsThrowException, bad parts are replaced from D.
        /// </summary>
        public static System.DateTime EstimateToDateTime(string ByExpression, DateTimeFormat ByDateTimeFormat)
        {
            return EstimateToDateTime(ByExpression, ByDateTimeFormat, DateTimeMessingPartInstead.NowDateTime, false);
        }
        public static System.DateTime EstimateToDateTime(string ByExpression, DateTimeFormat ByDateTimeFormat, bool IsThrowException)
        {
            return EstimateToDateTime(ByExpression, ByDateTimeFormat, DateTimeMessingPartInstead.NowDateTime, IsThrowException);
        }
        public static System.DateTime EstimateToDateTime(string ByExpression, DateTimeFormat ByDateTimeFormat, DateTimeMessingPartInstead ByMessingPartInstead)
        {
            return EstimateToDateTime(ByExpression, ByDateTimeFormat, ByMessingPartInstead, false);
        }
        /// <summary>
        /// Same job with a caller-chosen DateTimeFormat: the format, not the configured patterns,
        /// fixes where the text is cut into date and time and in which order year, month, day,
        /// hour, minute and second appear. Separators are stripped first; each part is then filled,
        /// checked and padded as in the other estimators, and the result is parsed exactly with
        /// "yyyy/MM/dd HH:mm:ss". DateTimeFormat.None hands everything to the overload that uses
        /// the configured patterns.
        /// </summary>
        public static System.DateTime EstimateToDateTime(string ByExpression, DateTimeFormat ByDateTimeFormat, DateTimeMessingPartInstead ByMessingPartInstead, bool IsThrowException)
        {
            System.DateTime D = default(System.DateTime);
            string WorkString = null;
            string DateFormat = null;
            string TimeFormat = null;
            EnumMemberInfoAttribute EMIA = null;
            string YearTemp = null;
            string MonthTemp = null;
            string DayTemp = null;
            string HourTemp = null;
            string MinuteTemp = null;
            string SecondTemp = null;
            string DateTemp = null;
            string TimeTemp = null;
            int I = 0;
            System.DateTime N = default(System.DateTime);
            if (string.IsNullOrEmpty(ByExpression)) {
                if (IsThrowException) {
                    DateTimeEstimationException ex = new DateTimeEstimationException(ByExpression,string.Empty,DateTimeEstimationErrorType.DateTimeExpressionNull);
                    throw ex;
                }
                return new System.DateTime(0L);
            } else if (ByExpression.Length > 19) {
                if (IsThrowException) {
                    DateTimeEstimationException ex = new DateTimeEstimationException(ByExpression,"19",DateTimeEstimationErrorType.OverLength);
                    throw ex;
                }
                return new System.DateTime(0L);
            } else if (ByDateTimeFormat == DateTimeFormat.None)
                return EstimateToDateTime(ByExpression);
            else if (IsDateTime(ByExpression))
                return ToDateTime(ByExpression);
            else {
                D = Environments.DateTime;
                WorkString = ByExpression;
                // Spaces are in neither trim list, so a space can still split date from time
                // below.
                foreach (char C in _DateTrimChars) WorkString = WorkString.Replace(C.ToString(),"");
                foreach (char C in _TimeTrimChars) WorkString = WorkString.Replace(C.ToString(),"");
                DateFormat = string.Empty;
                TimeFormat = string.Empty;
                // DateFormat and TimeFormat only describe the digit layout of each half; their
                // lengths are the upper limits checked after the cut.
                switch (ByDateTimeFormat) {
                    // Members whose names differ only in the trailing digit are handled
                    // identically in this method.
                    case DateTimeFormat.HHmm1:
                    case DateTimeFormat.HHmm2: {
                            DateFormat = "";
                            TimeFormat = "HHmm";
                            break;
                        }
                    case DateTimeFormat.HHmmss1:
                    case DateTimeFormat.HHmmss2: {
                            DateFormat = "";
                            TimeFormat = "HHmmss";
                            break;
                        }
                    case DateTimeFormat.HHmmssMMddyyyy1:
                    case DateTimeFormat.HHmmssMMddyyyy2:
                    case DateTimeFormat.HHmmssMMddyyyy3:
                    case DateTimeFormat.HHmmssMMddyyyy4: {
                            DateFormat = "MMddyyyy";
                            TimeFormat = "HHmmss";
                            break;
                        }
                    case DateTimeFormat.HHmmssyyyyMMdd1:
                    case DateTimeFormat.HHmmssyyyyMMdd2:
                    case DateTimeFormat.HHmmssyyyyMMdd3:
                    case DateTimeFormat.HHmmssyyyyMMdd4: {
                            DateFormat = "yyyyMMdd";
                            TimeFormat = "HHmmss";
                            break;
                        }
                    case DateTimeFormat.MMdd1:
                    case DateTimeFormat.MMdd2:
                    case DateTimeFormat.MMdd3: {
                            DateFormat = "MMdd";
                            TimeFormat = "";
                            break;
                        }
                    case DateTimeFormat.MMddHHmm1:
                    case DateTimeFormat.MMddHHmm2:
                    case DateTimeFormat.MMddHHmm3:
                    case DateTimeFormat.MMddHHmm4: {
                            DateFormat = "MMdd";
                            TimeFormat = "HHmm";
                            break;
                        }
                    case DateTimeFormat.MMddHHmmss1:
                    case DateTimeFormat.MMddHHmmss2:
                    case DateTimeFormat.MMddHHmmss3:
                    case DateTimeFormat.MMddHHmmss4: {
                            DateFormat = "MMdd";
                            TimeFormat = "HHmmss";
                            break;
                        }
                    case DateTimeFormat.MMddyyyy1:
                    case DateTimeFormat.MMddyyyy2:
                    case DateTimeFormat.MMddyyyy3: {
                            DateFormat = "MMddyyyy";
                            TimeFormat = "";
                            break;
                        }
                    case DateTimeFormat.MMddyyyyHHmmss1:
                    case DateTimeFormat.MMddyyyyHHmmss2:
                    case DateTimeFormat.MMddyyyyHHmmss3:
                    case DateTimeFormat.MMddyyyyHHmmss4: {
                            DateFormat = "MMddyyyy";
                            TimeFormat = "HHmmss";
                            break;
                        }
                    case DateTimeFormat.yyyyMM1:
                    case DateTimeFormat.yyyyMM2:
                    case DateTimeFormat.yyyyMM3: {
                            DateFormat = "yyyyMM";
                            TimeFormat = "";
                            break;
                        }
                    case DateTimeFormat.yyyyMMdd1:
                    case DateTimeFormat.yyyyMMdd2:
                    case DateTimeFormat.yyyyMMdd3: {
                            DateFormat = "yyyyMMdd";
                            TimeFormat = "";
                            break;
                        }
                    case DateTimeFormat.yyyyMMddHH1:
                    case DateTimeFormat.yyyyMMddHH2:
                    case DateTimeFormat.yyyyMMddHH3:
                    case DateTimeFormat.yyyyMMddHH4: {
                            DateFormat = "yyyyMMdd";
                            TimeFormat = "HH";
                            break;
                        }
                    case DateTimeFormat.yyyyMMddHHmm1:
                    case DateTimeFormat.yyyyMMddHHmm2:
                    case DateTimeFormat.yyyyMMddHHmm3:
                    case DateTimeFormat.yyyyMMddHHmm4: {
                            DateFormat = "yyyyMMdd";
                            TimeFormat = "HHmm";
                            break;
                        }
                    case DateTimeFormat.yyyyMMddHHmmss1:
                    case DateTimeFormat.yyyyMMddHHmmss2:
                    case DateTimeFormat.yyyyMMddHHmmss3:
                    case DateTimeFormat.yyyyMMddHHmmss4: {
                            DateFormat = "yyyyMMdd";
                            TimeFormat = "HHmmss";
                            break;
                        }
                }
                DateTemp = string.Empty;
                TimeTemp = string.Empty;
                // A space splits at its first occurrence; without one, the format decides the cut.
                if (WorkString.IndexOf(" ") != -1) {
                    string[] SDRR = DivideHalf(WorkString," ");
                    DateTemp = SDRR[0];
                    TimeTemp = SDRR[1];
                } else {
                    switch (ByDateTimeFormat) {
                        case DateTimeFormat.HHmm1:
                        case DateTimeFormat.HHmm2: {
                                DateTemp = string.Empty;
                                TimeTemp = WorkString;
                                break;
                            }
                        case DateTimeFormat.HHmmss1:
                        case DateTimeFormat.HHmmss2: {
                                DateTemp = string.Empty;
                                TimeTemp = WorkString;
                                break;
                            }
                        case DateTimeFormat.HHmmssMMddyyyy1:
                        case DateTimeFormat.HHmmssMMddyyyy2:
                        case DateTimeFormat.HHmmssMMddyyyy3:
                        case DateTimeFormat.HHmmssMMddyyyy4: {
                                // Time-first layouts: up to six digits are time only, and seven to
                                // fourteen split after the sixth digit into time and date.
                                int L = WorkString.Length;
                                switch (L) {
                                    case 1:
                                    case 2:
                                    case 3:
                                    case 4:
                                    case 5:
                                    case 6: {
                                            TimeTemp = WorkString;
                                            DateTemp = string.Empty;
                                            break;
                                        }
                                    case 7:
                                    case 8:
                                    case 9:
                                    case 10:
                                    case 11:
                                    case 12:
                                    case 13:
                                    case 14: {
                                            TimeTemp = WorkString.Substring(0,6);
                                            DateTemp = WorkString.Substring(6);
                                            break;
                                        }
                                }
                                break;
                            }
                        case DateTimeFormat.HHmmssyyyyMMdd1:
                        case DateTimeFormat.HHmmssyyyyMMdd2:
                        case DateTimeFormat.HHmmssyyyyMMdd3:
                        case DateTimeFormat.HHmmssyyyyMMdd4: {
                                int L = WorkString.Length;
                                switch (L) {
                                    case 1:
                                    case 2:
                                    case 3:
                                    case 4:
                                    case 5:
                                    case 6: {
                                            TimeTemp = WorkString;
                                            DateTemp = string.Empty;
                                            break;
                                        }
                                    case 7:
                                    case 8:
                                    case 9:
                                    case 10:
                                    case 11:
                                    case 12:
                                    case 13:
                                    case 14: {
                                            TimeTemp = WorkString.Substring(0,6);
                                            DateTemp = WorkString.Substring(6);
                                            break;
                                        }
                                }
                                break;
                            }
                        case DateTimeFormat.MMdd1:
                        case DateTimeFormat.MMdd2:
                        case DateTimeFormat.MMdd3: {
                                // Date-only layouts take all digits as the date.
                                DateTemp = WorkString;
                                TimeTemp = string.Empty;
                                break;
                            }
                        case DateTimeFormat.MMddHHmm1:
                        case DateTimeFormat.MMddHHmm2:
                        case DateTimeFormat.MMddHHmm3:
                        case DateTimeFormat.MMddHHmm4: {
                                // Month-day-time layouts: up to four digits are date only; longer
                                // text splits after the fourth digit, so "11221030" gives date
                                // "1122" and time "1030".
                                int L = WorkString.Length;
                                switch (L) {
                                    case 1:
                                    case 2:
                                    case 3:
                                    case 4: {
                                            DateTemp = WorkString;
                                            TimeTemp = string.Empty;
                                            break;
                                        }
                                    case 5:
                                    case 6:
                                    case 7:
                                    case 8:
                                    case 9:
                                    case 10:
                                    case 11:
                                    case 12:
                                    case 13:
                                    case 14: {
                                            DateTemp = WorkString.Substring(0,4);
                                            TimeTemp = WorkString.Substring(4);
                                            break;
                                        }
                                }
                                break;
                            }
                        case DateTimeFormat.MMddHHmmss1:
                        case DateTimeFormat.MMddHHmmss2:
                        case DateTimeFormat.MMddHHmmss3:
                        case DateTimeFormat.MMddHHmmss4: {
                                int L = WorkString.Length;
                                switch (L) {
                                    case 1:
                                    case 2:
                                    case 3:
                                    case 4: {
                                            DateTemp = WorkString;
                                            TimeTemp = string.Empty;
                                            break;
                                        }
                                    case 5:
                                    case 6:
                                    case 7:
                                    case 8:
                                    case 9:
                                    case 10:
                                    case 11:
                                    case 12:
                                    case 13:
                                    case 14: {
                                            DateTemp = WorkString.Substring(0,4);
                                            TimeTemp = WorkString.Substring(4);
                                            break;
                                        }
                                }
                                break;
                            }
                        case DateTimeFormat.MMddyyyy1:
                        case DateTimeFormat.MMddyyyy2:
                        case DateTimeFormat.MMddyyyy3: {
                                DateTemp = WorkString;
                                TimeTemp = string.Empty;
                                break;
                            }
                        case DateTimeFormat.MMddyyyyHHmmss1:
                        case DateTimeFormat.MMddyyyyHHmmss2:
                        case DateTimeFormat.MMddyyyyHHmmss3:
                        case DateTimeFormat.MMddyyyyHHmmss4: {
                                // Eight digits or fewer are date only; nine to fourteen split
                                // after the eighth.
                                int L = WorkString.Length;
                                switch (L) {
                                    case 1:
                                    case 2:
                                    case 3:
                                    case 4:
                                    case 5:
                                    case 6:
                                    case 7:
                                    case 8: {
                                            DateTemp = WorkString;
                                            TimeTemp = string.Empty;
                                            break;
                                        }
                                    case 9:
                                    case 10:
                                    case 11:
                                    case 12:
                                    case 13:
                                    case 14: {
                                            DateTemp = WorkString.Substring(0,8);
                                            TimeTemp = WorkString.Substring(8);
                                            break;
                                        }
                                }
                                break;
                            }
                        case DateTimeFormat.yyyyMM1:
                        case DateTimeFormat.yyyyMM2:
                        case DateTimeFormat.yyyyMM3: {
                                DateTemp = WorkString;
                                TimeTemp = string.Empty;
                                break;
                            }
                        case DateTimeFormat.yyyyMMdd1:
                        case DateTimeFormat.yyyyMMdd2:
                        case DateTimeFormat.yyyyMMdd3: {
                                DateTemp = WorkString;
                                TimeTemp = string.Empty;
                                break;
                            }
                        case DateTimeFormat.yyyyMMddHH1:
                        case DateTimeFormat.yyyyMMddHH2:
                        case DateTimeFormat.yyyyMMddHH3:
                        case DateTimeFormat.yyyyMMddHH4: {
                                // The yyyyMMdd-based layouts share the cut after the eighth digit.
                                int L = WorkString.Length;
                                switch (L) {
                                    case 1:
                                    case 2:
                                    case 3:
                                    case 4:
                                    case 5:
                                    case 6:
                                    case 7:
                                    case 8: {
                                            DateTemp = WorkString;
                                            TimeTemp = string.Empty;
                                            break;
                                        }
                                    case 9:
                                    case 10:
                                    case 11:
                                    case 12:
                                    case 13:
                                    case 14: {
                                            DateTemp = WorkString.Substring(0,8);
                                            TimeTemp = WorkString.Substring(8);
                                            break;
                                        }
                                }
                                break;
                            }
                        case DateTimeFormat.yyyyMMddHHmm1:
                        case DateTimeFormat.yyyyMMddHHmm2:
                        case DateTimeFormat.yyyyMMddHHmm3:
                        case DateTimeFormat.yyyyMMddHHmm4: {
                                int L = WorkString.Length;
                                switch (L) {
                                    case 1:
                                    case 2:
                                    case 3:
                                    case 4:
                                    case 5:
                                    case 6:
                                    case 7:
                                    case 8: {
                                            DateTemp = WorkString;
                                            TimeTemp = string.Empty;
                                            break;
                                        }
                                    case 9:
                                    case 10:
                                    case 11:
                                    case 12:
                                    case 13:
                                    case 14: {
                                            DateTemp = WorkString.Substring(0,8);
                                            TimeTemp = WorkString.Substring(8);
                                            break;
                                        }
                                }
                                break;
                            }
                        case DateTimeFormat.yyyyMMddHHmmss1:
                        case DateTimeFormat.yyyyMMddHHmmss2:
                        case DateTimeFormat.yyyyMMddHHmmss3:
                        case DateTimeFormat.yyyyMMddHHmmss4: {
                                int L = WorkString.Length;
                                switch (L) {
                                    case 1:
                                    case 2:
                                    case 3:
                                    case 4:
                                    case 5:
                                    case 6:
                                    case 7:
                                    case 8: {
                                            DateTemp = WorkString;
                                            TimeTemp = string.Empty;
                                            break;
                                        }
                                    case 9:
                                    case 10:
                                    case 11:
                                    case 12:
                                    case 13:
                                    case 14: {
                                            DateTemp = WorkString.Substring(0,8);
                                            TimeTemp = WorkString.Substring(8);
                                            break;
                                        }
                                }
                                break;
                            }
                    }
                }
                // The format must carry an EnumMemberInfoAttribute; without one a
                // DateTimeEstimationException is thrown even when IsThrowException is false.
                EMIA = EnumMemberInfoAttribute.GetThisAttribute<DateTimeFormat>(ByDateTimeFormat);
                string FormatString = string.Empty;
                if (EMIA != null)
                    FormatString = EMIA.Display;
                else {
                    DateTimeEstimationException E = new DateTimeEstimationException("未針對格式 " + ByDateTimeFormat.ToString() + " 設置對應的格式",DateTimeEstimationErrorType.EstimationFailure);
                    throw E;
                }
                // A half longer than its layout throws whatever IsThrowException says; for example
                // a date of nine digits before a space under a yyyyMMdd layout.
                if (!string.IsNullOrEmpty(DateFormat) && (DateTemp.Length > DateFormat.Length)) {
                    DateTimeEstimationException ex = new DateTimeEstimationException("剖析的日期文字 '" + DateTemp + "' 超出以格式 '" + DateFormat + "' 的長度",DateTimeEstimationErrorType.EstimationFailure);
                    throw ex;
                }
                // Likewise for the time half: ten digits under MMddHHmm leave a six-digit time
                // part, longer than HHmm, and throw.
                if (!string.IsNullOrEmpty(TimeFormat) && (TimeTemp.Length > TimeFormat.Length)) {
                    DateTimeEstimationException ex = new DateTimeEstimationException("剖析的時間文字 '" + TimeTemp + "' 超出以格式 '" + TimeFormat + "' 的長度",DateTimeEstimationErrorType.EstimationFailure);
                    throw ex;
                }
                YearTemp = string.Empty;
                MonthTemp = string.Empty;
                DayTemp = string.Empty;
                HourTemp = string.Empty;
                MinuteTemp = string.Empty;
                SecondTemp = string.Empty;
                // Most layouts read a one- or two-digit time as minutes, three or four digits as
                // hour plus the last two as minutes, and five or six as hour, minute and the rest
                // as seconds; a one- or two-digit date is the day, and three or four digits are
                // month plus the last two as day. The yyyyMM and yyyyMMddHH layouts read short
                // values differently, as their cases show.
                switch (ByDateTimeFormat) {
                    case DateTimeFormat.HHmm1:
                    case DateTimeFormat.HHmm2: {
                            switch (TimeTemp.Length) {
                                case 1:
                                case 2: {
                                        HourTemp = string.Empty;
                                        MinuteTemp = TimeTemp;
                                        break;
                                    }
                                case 3:
                                case 4: {
                                        // Example: "930" gives hour "9" and minute "30"; the hour
                                        // is padded later.
                                        HourTemp = TimeTemp.Substring(0,TimeTemp.Length - 2);
                                        MinuteTemp = TimeTemp.Substring(TimeTemp.Length - 2);
                                        break;
                                    }
                            }
                            break;
                        }
                    case DateTimeFormat.HHmmss1:
                    case DateTimeFormat.HHmmss2: {
                            switch (TimeTemp.Length) {
                                case 1:
                                case 2: {
                                        HourTemp = string.Empty;
                                        MinuteTemp = TimeTemp;
                                        SecondTemp = string.Empty;
                                        break;
                                    }
                                case 3:
                                case 4: {
                                        HourTemp = TimeTemp.Substring(0,TimeTemp.Length - 2);
                                        MinuteTemp = TimeTemp.Substring(TimeTemp.Length - 2);
                                        SecondTemp = string.Empty;
                                        break;
                                    }
                                case 5:
                                case 6: {
                                        HourTemp = TimeTemp.Substring(0,2);
                                        MinuteTemp = TimeTemp.Substring(2,2);
                                        // Seconds are whatever follows index 4, so five digits
                                        // leave one second digit, padded on the right further
                                        // down.
                                        SecondTemp = TimeTemp.Substring(4);
                                        break;
                                    }
                            }
                            break;
                        }
                    case DateTimeFormat.HHmmssMMddyyyy1:
                    case DateTimeFormat.HHmmssMMddyyyy2:
                    case DateTimeFormat.HHmmssMMddyyyy3:
                    case DateTimeFormat.HHmmssMMddyyyy4: {
                            // Month-day-year order: five to eight digits are month, day and then a
                            // year of one to four digits.
                            switch (DateTemp.Length) {
                                case 1:
                                case 2: {
                                        MonthTemp = string.Empty;
                                        DayTemp = DateTemp;
                                        YearTemp = string.Empty;
                                        break;
                                    }
                                case 3:
                                case 4: {
                                        MonthTemp = DateTemp.Substring(0,DateTemp.Length - 2);
                                        DayTemp = DateTemp.Substring(DateTemp.Length - 2,2);
                                        YearTemp = string.Empty;
                                        break;
                                    }
                                case 5:
                                case 6:
                                case 7:
                                case 8: {
                                        MonthTemp = DateTemp.Substring(0,2);
                                        DayTemp = DateTemp.Substring(2,2);
                                        YearTemp = DateTemp.Substring(4);
                                        break;
                                    }
                            }
                            switch (TimeTemp.Length) {
                                case 1:
                                case 2: {
                                        HourTemp = string.Empty;
                                        MinuteTemp = TimeTemp;
                                        SecondTemp = string.Empty;
                                        break;
                                    }
                                case 3:
                                case 4: {
                                        HourTemp = TimeTemp.Substring(0,TimeTemp.Length - 2);
                                        MinuteTemp = TimeTemp.Substring(TimeTemp.Length - 2);
                                        SecondTemp = string.Empty;
                                        break;
                                    }
                                case 5:
                                case 6: {
                                        HourTemp = TimeTemp.Substring(0,2);
                                        MinuteTemp = TimeTemp.Substring(2,2);
                                        SecondTemp = TimeTemp.Substring(4);
                                        break;
                                    }
                            }
                            break;
                        }
                    case DateTimeFormat.HHmmssyyyyMMdd1:
                    case DateTimeFormat.HHmmssyyyyMMdd2:
                    case DateTimeFormat.HHmmssyyyyMMdd3:
                    case DateTimeFormat.HHmmssyyyyMMdd4: {
                            // Year-first order: the last four digits are month and day and
                            // everything before them is the year, so six digits give a two-digit
                            // year.
                            switch (DateTemp.Length) {
                                case 1:
                                case 2: {
                                        YearTemp = string.Empty;
                                        MonthTemp = string.Empty;
                                        DayTemp = DateTemp;
                                        break;
                                    }
                                case 3:
                                case 4: {
                                        YearTemp = string.Empty;
                                        MonthTemp = DateTemp.Substring(0,DateTemp.Length - 2);
                                        DayTemp = DateTemp.Substring(DateTemp.Length - 2,2);
                                        break;
                                    }
                                case 5:
                                case 6:
                                case 7:
                                case 8: {
                                        YearTemp = DateTemp.Substring(0,DateTemp.Length - 4);
                                        MonthTemp = DateTemp.Substring(DateTemp.Length - 4,2);
                                        DayTemp = DateTemp.Substring(DateTemp.Length - 4 + 2);
                                        break;
                                    }
                            }
                            switch (TimeTemp.Length) {
                                case 1:
                                case 2: {
                                        HourTemp = string.Empty;
                                        MinuteTemp = TimeTemp;
                                        SecondTemp = string.Empty;
                                        break;
                                    }
                                case 3:
                                case 4: {
                                        HourTemp = TimeTemp.Substring(0,TimeTemp.Length - 2);
                                        MinuteTemp = TimeTemp.Substring(TimeTemp.Length - 2);
                                        SecondTemp = string.Empty;
                                        break;
                                    }
                                case 5:
                                case 6: {
                                        HourTemp = TimeTemp.Substring(0,2);
                                        MinuteTemp = TimeTemp.Substring(2,2);
                                        SecondTemp = TimeTemp.Substring(4);
                                        break;
                                    }
                            }
                            break;
                        }
                    case DateTimeFormat.MMdd1:
                    case DateTimeFormat.MMdd2:
                    case DateTimeFormat.MMdd3: {
                            switch (DateTemp.Length) {
                                case 1:
                                case 2: {
                                        MonthTemp = string.Empty;
                                        DayTemp = DateTemp;
                                        break;
                                    }
                                case 3:
                                case 4: {
                                        MonthTemp = DateTemp.Substring(0,DateTemp.Length - 2);
                                        DayTemp = DateTemp.Substring(DateTemp.Length - 2,2);
                                        break;
                                    }
                            }
                            break;
                        }
                    case DateTimeFormat.MMddHHmm1:
                    case DateTimeFormat.MMddHHmm2:
                    case DateTimeFormat.MMddHHmm3:
                    case DateTimeFormat.MMddHHmm4: {
                            switch (DateTemp.Length) {
                                case 1:
                                case 2: {
                                        MonthTemp = string.Empty;
                                        DayTemp = DateTemp;
                                        break;
                                    }
                                case 3:
                                case 4: {
                                        MonthTemp = DateTemp.Substring(0,DateTemp.Length - 2);
                                        DayTemp = DateTemp.Substring(DateTemp.Length - 2,2);
                                        break;
                                    }
                            }
                            switch (TimeTemp.Length) {
                                case 1:
                                case 2: {
                                        HourTemp = string.Empty;
                                        MinuteTemp = TimeTemp;
                                        break;
                                    }
                                case 3:
                                case 4: {
                                        HourTemp = TimeTemp.Substring(0,TimeTemp.Length - 2);
                                        MinuteTemp = TimeTemp.Substring(TimeTemp.Length - 2);
                                        break;
                                    }
                            }
                            break;
                        }
                    case DateTimeFormat.MMddHHmmss1:
                    case DateTimeFormat.MMddHHmmss2:
                    case DateTimeFormat.MMddHHmmss3:
                    case DateTimeFormat.MMddHHmmss4: {
                            switch (DateTemp.Length) {
                                case 1:
                                case 2: {
                                        MonthTemp = string.Empty;
                                        DayTemp = DateTemp;
                                        break;
                                    }
                                case 3:
                                case 4: {
                                        MonthTemp = DateTemp.Substring(0,DateTemp.Length - 2);
                                        DayTemp = DateTemp.Substring(DateTemp.Length - 2,2);
                                        break;
                                    }
                            }
                            switch (TimeTemp.Length) {
                                case 1:
                                case 2: {
                                        HourTemp = string.Empty;
                                        MinuteTemp = TimeTemp;
                                        break;
                                    }
                                case 3:
                                case 4: {
                                        HourTemp = TimeTemp.Substring(0,TimeTemp.Length - 2);
                                        MinuteTemp = TimeTemp.Substring(TimeTemp.Length - 2);
                                        break;
                                    }
                                case 5:
                                case 6: {
                                        HourTemp = TimeTemp.Substring(0,2);
                                        MinuteTemp = TimeTemp.Substring(2,2);
                                        SecondTemp = TimeTemp.Substring(4);
                                        break;
                                    }
                            }
                            break;
                        }
                    case DateTimeFormat.MMddyyyy1:
                    case DateTimeFormat.MMddyyyy2:
                    case DateTimeFormat.MMddyyyy3: {
                            switch (DateTemp.Length) {
                                case 1:
                                case 2: {
                                        MonthTemp = string.Empty;
                                        DayTemp = DateTemp;
                                        YearTemp = string.Empty;
                                        break;
                                    }
                                case 3:
                                case 4: {
                                        MonthTemp = DateTemp.Substring(0,DateTemp.Length - 2);
                                        DayTemp = DateTemp.Substring(DateTemp.Length - 2,2);
                                        YearTemp = string.Empty;
                                        break;
                                    }
                                case 5:
                                case 6:
                                case 7:
                                case 8: {
                                        MonthTemp = DateTemp.Substring(0,2);
                                        DayTemp = DateTemp.Substring(2,2);
                                        YearTemp = DateTemp.Substring(4);
                                        break;
                                    }
                            }
                            break;
                        }
                    case DateTimeFormat.MMddyyyyHHmmss1:
                    case DateTimeFormat.MMddyyyyHHmmss2:
                    case DateTimeFormat.MMddyyyyHHmmss3:
                    case DateTimeFormat.MMddyyyyHHmmss4: {
                            switch (DateTemp.Length) {
                                case 1:
                                case 2: {
                                        MonthTemp = string.Empty;
                                        DayTemp = DateTemp;
                                        YearTemp = string.Empty;
                                        break;
                                    }
                                case 3:
                                case 4: {
                                        MonthTemp = DateTemp.Substring(0,DateTemp.Length - 2);
                                        DayTemp = DateTemp.Substring(DateTemp.Length - 2,2);
                                        YearTemp = string.Empty;
                                        break;
                                    }
                                case 5:
                                case 6:
                                case 7:
                                case 8: {
                                        MonthTemp = DateTemp.Substring(0,2);
                                        DayTemp = DateTemp.Substring(2,2);
                                        YearTemp = DateTemp.Substring(4);
                                        break;
                                    }
                            }
                            switch (TimeTemp.Length) {
                                case 1:
                                case 2: {
                                        HourTemp = string.Empty;
                                        MinuteTemp = TimeTemp;
                                        SecondTemp = string.Empty;
                                        break;
                                    }
                                case 3:
                                case 4: {
                                        HourTemp = TimeTemp.Substring(0,TimeTemp.Length - 2);
                                        MinuteTemp = TimeTemp.Substring(TimeTemp.Length - 2);
                                        SecondTemp = string.Empty;
                                        break;
                                    }
                                case 5:
                                case 6: {
                                        HourTemp = TimeTemp.Substring(0,2);
                                        MinuteTemp = TimeTemp.Substring(2,2);
                                        SecondTemp = TimeTemp.Substring(4);
                                        break;
                                    }
                            }
                            break;
                        }
                    case DateTimeFormat.yyyyMM1:
                    case DateTimeFormat.yyyyMM2:
                    case DateTimeFormat.yyyyMM3: {
                            // Year-month only: one or two digits are the month, and three to six
                            // digits are a year followed by the last two as month.
                            switch (DateTemp.Length) {
                                case 1:
                                case 2: {
                                        YearTemp = string.Empty;
                                        MonthTemp = DateTemp;
                                        break;
                                    }
                                case 3:
                                case 4:
                                case 5:
                                case 6: {
                                        YearTemp = DateTemp.Substring(0,DateTemp.Length - 2);
                                        MonthTemp = DateTemp.Substring(DateTemp.Length - 2);
                                        break;
                                    }
                            }
                            break;
                        }
                    case DateTimeFormat.yyyyMMdd1:
                    case DateTimeFormat.yyyyMMdd2:
                    case DateTimeFormat.yyyyMMdd3: {
                            switch (DateTemp.Length) {
                                case 1:
                                case 2: {
                                        YearTemp = string.Empty;
                                        MonthTemp = string.Empty;
                                        DayTemp = DateTemp;
                                        break;
                                    }
                                case 3:
                                case 4: {
                                        YearTemp = string.Empty;
                                        MonthTemp = DateTemp.Substring(0,DateTemp.Length - 2);
                                        DayTemp = DateTemp.Substring(DateTemp.Length - 2,2);
                                        break;
                                    }
                                case 5:
                                case 6:
                                case 7:
                                case 8: {
                                        YearTemp = DateTemp.Substring(0,DateTemp.Length - 4);
                                        MonthTemp = DateTemp.Substring(DateTemp.Length - 4,2);
                                        DayTemp = DateTemp.Substring(DateTemp.Length - 4 + 2);
                                        break;
                                    }
                            }
                            break;
                        }
                    case DateTimeFormat.yyyyMMddHH1:
                    case DateTimeFormat.yyyyMMddHH2:
                    case DateTimeFormat.yyyyMMddHH3:
                    case DateTimeFormat.yyyyMMddHH4: {
                            switch (DateTemp.Length) {
                                case 1:
                                case 2: {
                                        YearTemp = string.Empty;
                                        MonthTemp = string.Empty;
                                        DayTemp = DateTemp;
                                        break;
                                    }
                                case 3:
                                case 4: {
                                        YearTemp = string.Empty;
                                        MonthTemp = DateTemp.Substring(0,DateTemp.Length - 2);
                                        DayTemp = DateTemp.Substring(DateTemp.Length - 2,2);
                                        break;
                                    }
                                case 5:
                                case 6:
                                case 7:
                                case 8: {
                                        YearTemp = DateTemp.Substring(0,DateTemp.Length - 4);
                                        MonthTemp = DateTemp.Substring(DateTemp.Length - 4,2);
                                        DayTemp = DateTemp.Substring(DateTemp.Length - 4 + 2);
                                        break;
                                    }
                            }
                            // The HH layouts read one or two time digits as the hour, not the
                            // minute.
                            switch (TimeTemp.Length) {
                                case 1:
                                case 2: {
                                        HourTemp = TimeTemp;
                                        break;
                                    }
                            }
                            break;
                        }
                    case DateTimeFormat.yyyyMMddHHmm1:
                    case DateTimeFormat.yyyyMMddHHmm2:
                    case DateTimeFormat.yyyyMMddHHmm3:
                    case DateTimeFormat.yyyyMMddHHmm4: {
                            switch (DateTemp.Length) {
                                case 1:
                                case 2: {
                                        YearTemp = string.Empty;
                                        MonthTemp = string.Empty;
                                        DayTemp = DateTemp;
                                        break;
                                    }
                                case 3:
                                case 4: {
                                        YearTemp = string.Empty;
                                        MonthTemp = DateTemp.Substring(0,DateTemp.Length - 2);
                                        DayTemp = DateTemp.Substring(DateTemp.Length - 2,2);
                                        break;
                                    }
                                case 5:
                                case 6:
                                case 7:
                                case 8: {
                                        YearTemp = DateTemp.Substring(0,DateTemp.Length - 4);
                                        MonthTemp = DateTemp.Substring(DateTemp.Length - 4,2);
                                        DayTemp = DateTemp.Substring(DateTemp.Length - 4 + 2);
                                        break;
                                    }
                            }
                            switch (TimeTemp.Length) {
                                case 1:
                                case 2: {
                                        HourTemp = string.Empty;
                                        MinuteTemp = TimeTemp;
                                        break;
                                    }
                                case 3:
                                case 4: {
                                        HourTemp = TimeTemp.Substring(0,TimeTemp.Length - 2);
                                        MinuteTemp = TimeTemp.Substring(TimeTemp.Length - 2);
                                        break;
                                    }
                            }
                            break;
                        }
                    case DateTimeFormat.yyyyMMddHHmmss1:
                    case DateTimeFormat.yyyyMMddHHmmss2:
                    case DateTimeFormat.yyyyMMddHHmmss3:
                    case DateTimeFormat.yyyyMMddHHmmss4: {
                            switch (DateTemp.Length) {
                                case 1:
                                case 2: {
                                        YearTemp = string.Empty;
                                        MonthTemp = string.Empty;
                                        DayTemp = DateTemp;
                                        break;
                                    }
                                case 3:
                                case 4: {
                                        YearTemp = string.Empty;
                                        MonthTemp = DateTemp.Substring(0,DateTemp.Length - 2);
                                        DayTemp = DateTemp.Substring(DateTemp.Length - 2,2);
                                        break;
                                    }
                                case 5:
                                case 6:
                                case 7:
                                case 8: {
                                        YearTemp = DateTemp.Substring(0,DateTemp.Length - 4);
                                        MonthTemp = DateTemp.Substring(DateTemp.Length - 4,2);
                                        DayTemp = DateTemp.Substring(DateTemp.Length - 4 + 2);
                                        break;
                                    }
                            }
                            switch (TimeTemp.Length) {
                                case 1:
                                case 2: {
                                        HourTemp = string.Empty;
                                        MinuteTemp = TimeTemp;
                                        SecondTemp = string.Empty;
                                        break;
                                    }
                                case 3:
                                case 4: {
                                        HourTemp = TimeTemp.Substring(0,TimeTemp.Length - 2);
                                        MinuteTemp = TimeTemp.Substring(TimeTemp.Length - 2);
                                        SecondTemp = string.Empty;
                                        break;
                                    }
                                case 5:
                                case 6: {
                                        HourTemp = TimeTemp.Substring(0,2);
                                        MinuteTemp = TimeTemp.Substring(2,2);
                                        SecondTemp = TimeTemp.Substring(4);
                                        break;
                                    }
                            }
                            break;
                        }
                }
                // Gap filling follows ByMessingPartInstead: NowDateTime copies the part from D,
                // Default uses 0001, 01, 01, 00, 00 and 00 for year, month, day, hour, minute and
                // second.
                if (string.IsNullOrEmpty(YearTemp)) {
                    switch (ByMessingPartInstead) {
                        case DateTimeMessingPartInstead.NowDateTime: {
                                YearTemp = D.ToString("yyyy");
                                break;
                            }
                        case DateTimeMessingPartInstead.Default: {
                                YearTemp = "0001";
                                break;
                            }
                    }
                } else if (YearTemp.Length > 4) {
                    if (IsThrowException) {
                        DateTimeEstimationException ex = new DateTimeEstimationException(ByExpression,YearTemp,DateTimeEstimationErrorType.YearOverLength);
                        throw ex;
                    }
                    YearTemp = D.ToString("yyyy");
                } else if (int.TryParse(YearTemp,out I)) {
                    // Same 1–9999 year limit as EstimateToDate; a non-number here raises
                    // YearIncorrectCharacter.
                    if (I > 9999 || I < 1) {
                        if (IsThrowException) {
                            DateTimeEstimationException ex = new DateTimeEstimationException(ByExpression,YearTemp,DateTimeEstimationErrorType.YearOverRange);
                            throw ex;
                        }
                        YearTemp = D.ToString("yyyy");
                    }
                } else {
                    if (IsThrowException) {
                        DateTimeEstimationException ex = new DateTimeEstimationException(ByExpression,YearTemp,DateTimeEstimationErrorType.YearIncorrectCharacter);
                        throw ex;
                    }
                    YearTemp = D.ToString("yyyy");
                }
                if (string.IsNullOrEmpty(MonthTemp)) {
                    switch (ByMessingPartInstead) {
                        case DateTimeMessingPartInstead.NowDateTime: {
                                MonthTemp = D.ToString("MM");
                                break;
                            }
                        case DateTimeMessingPartInstead.Default: {
                                MonthTemp = "01";
                                break;
                            }
                    }
                } else if (MonthTemp.Length > 2) {
                    if (IsThrowException) {
                        DateTimeEstimationException ex = new DateTimeEstimationException(ByExpression,MonthTemp,DateTimeEstimationErrorType.MonthOverLength);
                        throw ex;
                    }
                    MonthTemp = D.ToString("MM");
                } else if (int.TryParse(MonthTemp,out I)) {
                    // Month must lie in 1–12.
                    if (I > 12 || I < 1) {
                        if (IsThrowException) {
                            DateTimeEstimationException ex = new DateTimeEstimationException(ByExpression,MonthTemp,DateTimeEstimationErrorType.MonthOverRange);
                            throw ex;
                        }
                        MonthTemp = D.ToString("MM");
                    }
                } else {
                    if (IsThrowException) {
                        DateTimeEstimationException ex = new DateTimeEstimationException(ByExpression,MonthTemp,DateTimeEstimationErrorType.MonthIncorrectCharacter);
                        throw ex;
                    }
                    MonthTemp = D.ToString("MM");
                }
                if (string.IsNullOrEmpty(DayTemp)) {
                    switch (ByMessingPartInstead) {
                        case DateTimeMessingPartInstead.NowDateTime: {
                                DayTemp = D.ToString("dd");
                                int X = Convert.ToInt32(DayTemp);
                                int M1 = Convert.ToInt32(MonthTemp);
                                int Y1 = Convert.ToInt32(YearTemp);
                                // A day taken from D is clamped to the length of the chosen month:
                                // M2 is the following month, and day 1 of M2 in year Y1 minus one
                                // day is the last day of M1. For month 02 and a D day of 31, the
                                // day becomes the last day of February of Y1. For month 12, M2
                                // wraps to 1 and the step lands on the 31st of the year before,
                                // which still gives 31.
                                int M2 = ((M1 % 12) + 1);
                                DateTime T1 = new DateTime(Y1,M2,1);
                                DateTime T2 = T1.AddDays(-1);
                                if (X > T2.Day)
                                    DayTemp = T2.ToString("dd");
                                break;
                            }
                        case DateTimeMessingPartInstead.Default: {
                                DayTemp = "01";
                                break;
                            }
                    }
                } else if (DayTemp.Length > 2) {
                    if (IsThrowException) {
                        DateTimeEstimationException ex = new DateTimeEstimationException(ByExpression,DayTemp,DateTimeEstimationErrorType.DayOverLength);
                        throw ex;
                    }
                    DayTemp = D.ToString("dd");
                } else if (int.TryParse(DayTemp,out I)) {
                    // An explicit day is checked against DateTime.DaysInMonth for the year and
                    // month already settled above.
                    int DaysInMonth = System.DateTime.DaysInMonth(Convert.ToInt32(YearTemp),Convert.ToInt32(MonthTemp));
                    if (I > DaysInMonth || I < 1) {
                        if (IsThrowException) {
                            DateTimeEstimationException ex = new DateTimeEstimationException("日期 " + DayTemp + " 超出可以表示的範圍 (01~" + DaysInMonth.ToString() + ")",DateTimeEstimationErrorType.DayOverRange);
                            throw ex;
                        }
                        DayTemp = D.ToString("dd");
                    }
                } else {
                    if (IsThrowException) {
                        DateTimeEstimationException ex = new DateTimeEstimationException(ByExpression,DayTemp,DateTimeEstimationErrorType.DayIncorrectCharacter);
                        throw ex;
                    }
                    DayTemp = D.ToString("dd");
                }
                if (string.IsNullOrEmpty(HourTemp)) {
                    switch (ByMessingPartInstead) {
                        case DateTimeMessingPartInstead.NowDateTime: {
                                HourTemp = D.ToString("HH");
                                break;
                            }
                        case DateTimeMessingPartInstead.Default: {
                                HourTemp = "00";
                                break;
                            }
                    }
                } else if (HourTemp.Length > 2) {
                    if (IsThrowException) {
                        DateTimeEstimationException ex = new DateTimeEstimationException(ByExpression,HourTemp,DateTimeEstimationErrorType.HourOverLength);
                        throw ex;
                    }
                    HourTemp = D.ToString("HH");
                } else if (int.TryParse(HourTemp,out I)) {
                    // Hour must lie in 0–23.
                    if (I > 23 || I < 0) {
                        if (IsThrowException) {
                            DateTimeEstimationException ex = new DateTimeEstimationException(ByExpression,HourTemp,DateTimeEstimationErrorType.HourOverRange);
                            throw ex;
                        }
                        HourTemp = D.ToString("HH");
                    }
                } else {
                    if (IsThrowException) {
                        DateTimeEstimationException ex = new DateTimeEstimationException(ByExpression,HourTemp,DateTimeEstimationErrorType.HourIncorrectCharacter);
                        throw ex;
                    }
                    HourTemp = D.ToString("HH");
                }
                if (string.IsNullOrEmpty(MinuteTemp)) {
                    switch (ByMessingPartInstead) {
                        case DateTimeMessingPartInstead.NowDateTime: {
                                MinuteTemp = D.ToString("mm");
                                break;
                            }
                        case DateTimeMessingPartInstead.Default: {
                                MinuteTemp = "00";
                                break;
                            }
                    }
                } else if (MinuteTemp.Length > 2) {
                    if (IsThrowException) {
                        DateTimeEstimationException ex = new DateTimeEstimationException(ByExpression,MinuteTemp,DateTimeEstimationErrorType.MinuteOverLength);
                        throw ex;
                    }
                    MinuteTemp = D.ToString("mm");
                } else if (int.TryParse(MinuteTemp,out I)) {
                    // Minute must lie in 0–59.
                    if (I > 59 || I < 0) {
                        if (IsThrowException) {
                            DateTimeEstimationException ex = new DateTimeEstimationException(ByExpression,MinuteTemp,DateTimeEstimationErrorType.MinuteOverRange);
                            throw ex;
                        }
                        MinuteTemp = D.ToString("mm");
                    }
                } else {
                    if (IsThrowException) {
                        DateTimeEstimationException ex = new DateTimeEstimationException(ByExpression,MinuteTemp,DateTimeEstimationErrorType.MinuteIncorrectCharacter);
                        throw ex;
                    }
                    MinuteTemp = D.ToString("mm");
                }
                if (string.IsNullOrEmpty(SecondTemp)) {
                    switch (ByMessingPartInstead) {
                        case DateTimeMessingPartInstead.NowDateTime: {
                                SecondTemp = D.ToString("ss");
                                break;
                            }
                        case DateTimeMessingPartInstead.Default: {
                                SecondTemp = "00";
                                break;
                            }
                    }
                } else {
                    // Unlike EstimateToTimeSpan, a single second digit is padded on the right, so
                    // "5" becomes "50".
                    if (SecondTemp.Length < 2)
                        SecondTemp = SecondTemp.PadRight(2,'0');
                    if (SecondTemp.Length > 2) {
                        if (IsThrowException) {
                            DateTimeEstimationException ex = new DateTimeEstimationException(ByExpression,SecondTemp,DateTimeEstimationErrorType.SecondOverLength);
                            throw ex;
                        }
                        SecondTemp = D.ToString("ss");
                    } else if (int.TryParse(SecondTemp,out I)) {
                        if (I > 59 || I < 0) {
                            if (IsThrowException) {
                                DateTimeEstimationException ex = new DateTimeEstimationException(ByExpression,SecondTemp,DateTimeEstimationErrorType.SecondOverRange);
                                throw ex;
                            }
                            SecondTemp = D.ToString("ss");
                        }
                    } else {
                        if (IsThrowException) {
                            DateTimeEstimationException ex = new DateTimeEstimationException(ByExpression,SecondTemp,DateTimeEstimationErrorType.SecondIncorrectCharacter);
                            throw ex;
                        }
                        SecondTemp = D.ToString("ss");
                    }
                }
                // Short years are completed from D's year exactly as in EstimateToDate.
                switch (YearTemp.Length) {
                    case 1:
                    case 2: {
                            YearTemp = D.ToString("yyyy").Substring(0,2) + YearTemp.PadLeft(2,'0');
                            break;
                        }
                    case 3: {
                            YearTemp = D.ToString("yyyy").Substring(0,1) + YearTemp;
                            break;
                        }
                }
                if (MonthTemp.Length < 2)
                    MonthTemp = MonthTemp.PadLeft(2,'0');
                if (DayTemp.Length < 2)
                    DayTemp = DayTemp.PadLeft(2,'0');
                if (HourTemp.Length < 2)
                    HourTemp = HourTemp.PadLeft(2,'0');
                if (MinuteTemp.Length < 2)
                    MinuteTemp = MinuteTemp.PadLeft(2,'0');
                // Every part now has two digits and the year four, matching the exact format.
                N = ToDateTime(YearTemp + "/" + MonthTemp + "/" + DayTemp + " " + HourTemp + ":" + MinuteTemp + ":" + SecondTemp,"yyyy/MM/dd HH:mm:ss");
                return N;
            }
        }
        /// <summary>
        /// Checks against the configured date format string.
        /// </summary>
        public static bool IsDate(string ByExpression)
        {
            return IsDateTime(ByExpression, Formatters.DateFormatter.FormatString);
        }
        public static bool IsDate(string ByExpression, string ByFormat)
        {
            return IsDateTime(ByExpression, ByFormat);
        }
        public static bool IsDate(string ByExpression, params string[] ByFormats)
        {
            return IsDateTime(ByExpression, ByFormats);
        }
        /// <summary>
        /// Uses the configured TimeSpan format.
        /// </summary>
        public static bool IsTimeSpan(string ByExpression) {
            return IsTimeSpan(ByExpression, new string[] {Formatters.TimeSpanFormatter.FormatString});
        }
        public static bool IsTimeSpan(string ByExpression, string ByFormatString) {
            return IsTimeSpan(ByExpression, new string[] {ByFormatString});
        }
        /// <summary>
        /// Exact parse with the invariant culture against any of the formats; a null or empty
        /// format list throws ArgumentException instead of returning false.
        /// </summary>
        public static bool IsTimeSpan(string ByExpression, params string[] ByFormatStrings) {
            TimeSpan TS;
            bool Result;
            if (ByFormatStrings == null || ByFormatStrings.Length == 0) {
                string S = "指定的轉換格式無效";
                System.ArgumentException E = new System.ArgumentException(S,"ByFormatStrings");
                throw E;
            }
            Result = TimeSpan.TryParseExact(ByExpression, ByFormatStrings, System.Globalization.CultureInfo.InvariantCulture, out TS);
            if (Result)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Uses only the configured date-time format, whereas ToDateTime's default also accepts the
        /// date-only format.
        /// </summary>
        public static bool IsDateTime(string ByExpression) {
            return IsDateTime(ByExpression, new string[] { Formatters.DateTimeFormatter.FormatString });
        }
        public static bool IsDateTime(string ByExpression, string ByFormatString) {
            return IsDateTime(ByExpression, new string[] { ByFormatString });
        }
        /// <summary>
        /// Two stages: each format in turn is set as FullDateTimePattern on the shared
        /// DateTimeFormatter and a TryParse with that provider is tried, then TryParseExact with
        /// the invariant culture is tried over all formats together. The first success returns
        /// true.
        /// </summary>
        public static bool IsDateTime(string ByExpression, params string[] ByFormatStrings) {
            DateTime DT;
            bool Result;
            if (ByFormatStrings == null || ByFormatStrings.Length == 0) {
                string S = "指定的轉換格式無效";
                System.ArgumentException E = new System.ArgumentException(S,"ByFormatStrings");
                throw E;
            }
            // The formatter is created lazily and kept in a static field, so its pattern carries
            // over from call to call.
            if (DateTimeFormatter == null)
                DateTimeFormatter = new System.Globalization.DateTimeFormatInfo();
            Result = false;
            foreach (string formatString in ByFormatStrings) {
                DateTimeFormatter.FullDateTimePattern = formatString;
                Result = DateTime.TryParse(ByExpression,DateTimeFormatter,System.Globalization.DateTimeStyles.None,out DT);
                if (Result)
                    return true;
            }
            Result = DateTime.TryParseExact(ByExpression, ByFormatStrings, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out DT);
            if (Result)
                return true;
            else
                return false;
        }
        /// <summary>
        /// The time of day is dropped with .Date after a full parse.
        /// </summary>
        public static DateTime ToDate(string ByExpression) {
            return ToDateTime(ByExpression).Date;
        }
        public static DateTime ToDate(string ByExpression, string ByFormatString) {
            return ToDateTime(ByExpression, new string[] { ByFormatString }).Date;
        }
        public static DateTime ToDate(string ByExpression, params string[] ByFormatStrings) {
            return ToDateTime(ByExpression, ByFormatStrings).Date;
        }
        public static TimeSpan ToTimeSpan(string ByExpression) {
            return ToTimeSpan(ByExpression,new string[]{Formatters.TimeSpanFormatter.FormatString});
        }
        public static TimeSpan ToTimeSpan(string ByExpression, string ByFormatString) {
            return ToTimeSpan(ByExpression, new string[] { ByFormatString });
        }
        /// <summary>
        /// Same exact parse as IsTimeSpan, but a failure throws InvalidOperationException.
        /// </summary>
        public static TimeSpan ToTimeSpan(string ByExpression, params string[] ByFormatStrings) {
            TimeSpan T;
            bool B;
            if (ByFormatStrings == null || ByFormatStrings.Length == 0) {
                string S = "指定的轉換格式無效";
                System.ArgumentException E = new System.ArgumentException(S,"ByFormatStrings");
                throw E;
            }
            B = TimeSpan.TryParseExact(ByExpression, ByFormatStrings, System.Globalization.CultureInfo.InvariantCulture, out T);
            if (B)
                return T;
            else {
                string S = "轉換過程已結束，無法依照指定的格式進行轉換";
                System.InvalidOperationException E = new System.InvalidOperationException(S);
                throw E;
            }
        }
        /// <summary>
        /// Tries the configured date-time format first, then the date-only format.
        /// </summary>
        public static DateTime ToDateTime(string ByExpression) {
            return ToDateTime(ByExpression, new string[] { Formatters.DateTimeFormatter.FormatString, Formatters.DateFormatter.FormatString});
        }
        public static DateTime ToDateTime(string ByExpression, string ByFormatString) {
            return ToDateTime(ByExpression, new string[] { ByFormatString });
        }
        /// <summary>
        /// Follows IsDateTime's two stages and returns the first successful result; if both stages
        /// fail it throws InvalidOperationException.
        /// </summary>
        public static DateTime ToDateTime(string ByExpression, params string[] ByFormatStrings) {
            DateTime DT;
            bool B;
            if (ByFormatStrings == null || ByFormatStrings.Length == 0) {
                string S = "指定的轉換格式無效";
                System.ArgumentException E = new System.ArgumentException(S,"ByFormatStrings");
                throw E;
            }
            if (DateTimeFormatter == null)
                DateTimeFormatter = new System.Globalization.DateTimeFormatInfo();
            DT = new DateTime();
            B = false;
            foreach (string formatString in ByFormatStrings) {
                DateTimeFormatter.FullDateTimePattern = formatString;
                B = DateTime.TryParse(ByExpression,DateTimeFormatter,System.Globalization.DateTimeStyles.None,out DT);
                if (B)
                    return DT;
            }
            B = DateTime.TryParseExact(ByExpression, ByFormatStrings, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out DT);
            if (B)
                return DT;
            else {
                string S = "轉換過程已結束，無法依照指定的格式進行轉換";
                System.InvalidOperationException E = new System.InvalidOperationException(S);
                throw E;
            }
        }
        /// <summary>
        /// Inclusive range test using string.CompareTo, whose order follows the current culture.
        /// The bounds may come in either order, so ("b", "c", "a") is true.
        /// </summary>
        public static bool Between(string ByExpression,string ByRange1,string ByRange2)
        {
            string S = null;
            string B = null;
            if (ByRange1.CompareTo(ByRange2) < 0) {
                S = ByRange1;
                B = ByRange2;
            } else {
                S = ByRange2;
                B = ByRange1;
            }
            if (ByExpression.CompareTo(S) >= 0 && ByExpression.CompareTo(B) <= 0)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Returns the first entry that is neither null nor empty; a null array or no such entry
        /// gives null.
        /// </summary>
        public static string NullOrEmptyOf(params string[] ByExpression)
        {
            if (ByExpression == null)
                return null;
            else {
                int Maximum = ByExpression.Length - 1;
                for (int I = 0;I <= Maximum;I++) {
                    if (!string.IsNullOrEmpty(ByExpression[I]))
                        return ByExpression[I];
                }
                return null;
            }
        }
        /// <summary>
        /// Returns the first non-null entry, so an empty string counts as a value here.
        /// </summary>
        public static string NullOf(params string[] ByExpression)
        {
            if (ByExpression == null)
                return null;
            else {
                int Maximum = ByExpression.Length - 1;
                for (int I = 0;I <= Maximum;I++) {
                    if (ByExpression[I] != null)
                        return ByExpression[I];
                }
                return null;
            }
        }
        /// <summary>
        /// The ?? "" makes null compare like an empty string, so the first entry that is neither
        /// null nor empty is returned.
        /// </summary>
        public static string EmptyOf(params string[] ByExpression)
        {
            if (ByExpression == null)
                return null;
            else {
                int Maximum = ByExpression.Length - 1;
                for (int I = 0;I <= Maximum;I++) {
                    if ((ByExpression[I] ?? "") != (string.Empty ?? ""))
                        return ByExpression[I];
                }
                return null;
            }
        }
        /// <summary>
        /// Positions count from the right end: ByStart is the one-based position, from the end, of
        /// the last char kept, and ByLength chars are taken leftward from there. With "abcdefghij",
        /// ByStart 1 and ByLength 3 give "hij", and ByStart 3 gives "fgh".
        /// </summary>
        public static string RightSubString(string ByExpression, int ByStart, int ByLength)
        {
            if (string.IsNullOrEmpty(ByExpression) || string.IsNullOrEmpty(ByExpression))
                return ByExpression;
            else {
                int Length = ByExpression.Length;
                if (ByStart >= Length)
                    return string.Empty;
                else {
                    // SubLength is the one-based position, from the left, of the last kept char:
                    // 10 - 3 + 1 = 8 in the example above.
                    int SubLength = Length - ByStart + 1;
                    int SubStart = SubLength - ByLength + 1;
                    // When ByLength reaches past the start of the text, everything up to the end
                    // point is returned: ByStart 3 with ByLength 20 gives "abcdefgh".
                    if (SubStart < 1)
                        return ByExpression.Substring(0,SubLength);
                    else
                        return ByExpression.Substring(SubStart - 1,SubLength - SubStart + 1);
                }
            }
        }
        /// <summary>
        /// Keeps everything up to the ByStart-th char from the right, so "abcdefghij" with ByStart
        /// 3 gives "abcdefgh".
        /// </summary>
        public static string RightSubString(string ByExpression, int ByStart)
        {
            if (string.IsNullOrEmpty(ByExpression) || string.IsNullOrEmpty(ByExpression))
                return ByExpression;
            else {
                int Length = ByExpression.Length;
                if (ByStart >= Length)
                    return string.Empty;
                else {
                    int SubLength = Length - ByStart + 1;
                    int SubStart = 1;
                    if (SubStart < 1)
                        return ByExpression.Substring(0,SubLength);
                    else
                        return ByExpression.Substring(SubStart - 1,SubLength - SubStart + 1);
                }
            }
        }
        /// <summary>
        /// Counts non-overlapping matches, resuming after each hit, so "aaaa" with "aa" counts 2;
        /// null or empty on either side counts 0.
        /// </summary>
        public static int Times(string ByExpression, string ByFind)
        {
            if (string.IsNullOrEmpty(ByExpression) || string.IsNullOrEmpty(ByFind))
                return 0;
            else {
                int T = 0;
                int K = 0;
                int POS = ByExpression.IndexOf(ByFind,K);
                while (POS != -1) {
                    T += 1;
                    // Resuming at the end of the match is what prevents overlaps; Find, by
                    // contrast, resumes one char after the match start.
                    K = POS + ByFind.Length;
                    POS = ByExpression.IndexOf(ByFind,K);
                }
                return T;
            }
        }
        public static string Arrange(string ByExpression, int ByLineWidth)
        {
            return Arrange(ByExpression, ByLineWidth, _HalfWidth, _FullWidth);
        }
        /// <summary>
        /// Re-wraps text by width: existing NewLine sequences are removed first, then a NewLine is
        /// placed before any char that would push the line past ByLineWidth. Width 4 with widths 1
        /// and 2 turns "ab中文" into "ab中", NewLine, "文". A char wider than the whole line still gets
        /// a line to itself, and if the very first char is too wide the result starts with a
        /// NewLine.
        /// </summary>
        public static string Arrange(string ByExpression, int ByLineWidth, int ByHalfWidth, int ByFullWidth)
        {
            if (string.IsNullOrEmpty(ByExpression))
                return ByExpression;
            else {
                int Length = 0;
                System.Text.StringBuilder SB = null;
                int CW = 0;
                if (ByHalfWidth < 1) {
                    string messageString = "半形字元的計算寬度必須大於 0";
                    System.ArgumentOutOfRangeException ex = new System.ArgumentOutOfRangeException("ByHalfWidth",ByHalfWidth,messageString);
                    throw ex;
                }
                if (ByFullWidth < 1) {
                    string messageString = "全形字元的計算寬度必須大於 0";
                    System.ArgumentOutOfRangeException ex = new System.ArgumentOutOfRangeException("ByFullWidth",ByFullWidth,messageString);
                    throw ex;
                }
                Length = 0;
                SB = new System.Text.StringBuilder();
                CW = 0;
                // Old line breaks are removed so that only the width decides where the new ones
                // go.
                ByExpression = ByExpression.Replace(_NewLine,"");
                foreach (char C in ByExpression) {
                    if (C >= 0 && C <= 127)
                        CW = ByHalfWidth;
                    else
                        CW = ByFullWidth;
                    if (Length + CW > ByLineWidth) {
                        SB.Append(_NewLine);
                        SB.Append(C);
                        // The overflowing char opens the new line, so the running width restarts
                        // at its own width.
                        Length = CW;
                    } else {
                        SB.Append(C);
                        Length += CW;
                    }
                }
                return SB.ToString();
            }
        }
        /// <summary>
        /// Splits at the first occurrence only: ("a b c", " ") gives {"a", "b c"}. Without a match,
        /// or with null or empty text or separator, the second slot is null.
        /// </summary>
        public static string[] DivideHalf(string ByExpression, string BySeparator)
        {
            if (string.IsNullOrEmpty(ByExpression) || string.IsNullOrEmpty(BySeparator))
                return new string[2] {ByExpression, null};
            else {
                int P = ByExpression.IndexOf(BySeparator);
                string[] R = new string[2];
                if (P != -1) {
                    R[0] = ByExpression.Substring(0,P);
                    R[1] = ByExpression.Substring(P + BySeparator.Length);
                } else
                    return new string[2] {ByExpression, null};
                return R;
            }
        }
        public static string Typesetting(string ByExpression, int ByLineWidth)
        {
            return Typesetting(ByExpression, ByLineWidth, _HalfWidth, _FullWidth);
        }
        /// <summary>
        /// Greedy word wrap: the text is split into words at NewLine and at each single space, and
        /// words go on the current line with one space between them while the width fits. With
        /// width 10, "hello world foo" becomes "hello", NewLine, "world foo". A word as wide as the
        /// line or wider gets a line of its own followed by a NewLine.
        /// </summary>
        public static string Typesetting(string ByExpression, int ByLineWidth, int ByHalfWidth, int ByFullWidth)
        {
            if (ByExpression == null || ByExpression.Length == 0)
                return ByExpression;
            else {
                string[] PHS = null;
                int L = 0;
                System.Text.StringBuilder SB = null;
                int W = 0;
                if (ByHalfWidth < 1) {
                    string messageString = "半形字元的計算寬度必須大於 0";
                    System.ArgumentOutOfRangeException ex = new System.ArgumentOutOfRangeException("ByHalfWidth",ByHalfWidth,messageString);
                    throw ex;
                }
                if (ByFullWidth < 1) {
                    string messageString = "全形字元的計算寬度必須大於 0";
                    System.ArgumentOutOfRangeException ex = new System.ArgumentOutOfRangeException("ByFullWidth",ByFullWidth,messageString);
                    throw ex;
                }
                // Consecutive spaces produce empty words, which measure 0 but still cost one
                // separating space once the line has content.
                PHS = ByExpression.Split(new string[] { _NewLine, " "}, System.StringSplitOptions.None);
                L = 0;
                SB = new System.Text.StringBuilder();
                foreach (string PH in PHS) {
                    W = MeasureLength(PH, ByHalfWidth, ByFullWidth);
                    // The first word on a line needs no leading space; later words add one to the
                    // width.
                    if (L == 0 && (L + W <= ByLineWidth)) {
                        SB.Append(PH);
                        L += W;
                    } else if (L > 0 && (L + W + 1 <= ByLineWidth)) {
                        SB.Append(" " + PH);
                        L += W + 1;
                    } else {
                        // No NewLine is written before the very first word, even when it does not
                        // fit.
                        if (SB.Length == 0)
                            SB.Append(PH);
                        else
                            SB.Append(_NewLine + PH);
                        // After an over-wide word the line is closed at once and L reset, so the
                        // next word starts a fresh line without a leading space.
                        if (W >= ByLineWidth) {
                            SB.Append(_NewLine);
                            L = 0;
                        } else
                            L = W;
                    }
                }
                return SB.ToString();
            }
        }
        public static string HorizontalMerge(string ByExpression1, string ByExpression2)
        {
            return HorizontalMerge(ByExpression1,ByExpression2,"");
        }
        public static string[] HorizontalMerge(string[] ByExpression1, string[] ByExpression2)
        {
            return HorizontalMerge(ByExpression1,ByExpression2,"");
        }
        /// <summary>
        /// Places the lines of two texts side by side, split on NewLine: "a" NewLine "b" and "x"
        /// with "|" give "a|x", NewLine, "b|". When one side is null or empty the other side is
        /// returned unchanged.
        /// </summary>
        public static string HorizontalMerge(string ByExpression1, string ByExpression2, string BySeparator)
        {
            if (string.IsNullOrEmpty(ByExpression1) && !string.IsNullOrEmpty(ByExpression2))
                return ByExpression2;
            else if (string.IsNullOrEmpty(ByExpression2))
                return ByExpression1;
            else {
                string[] PH1 = ByExpression1.Split(new string[] { _NewLine }, System.StringSplitOptions.None);
                string[] PH2 = ByExpression2.Split(new string[] { _NewLine }, System.StringSplitOptions.None);
                return string.Join(_NewLine,HorizontalMerge(PH1,PH2,BySeparator));
            }
        }
        /// <summary>
        /// The result has as many rows as the longer array; a row missing on one side still keeps
        /// the separator. A null first array returns the second array.
        /// </summary>
        public static string[] HorizontalMerge(string[] ByExpression1, string[] ByExpression2, string BySeparator)
        {
            if (ByExpression1 == null && ByExpression2 != null)
                return ByExpression2;
            else if (ByExpression1 == null)
                return ByExpression1;
            else {
                int Maximum = 0;
                if (ByExpression1.Length > ByExpression2.Length)
                    Maximum = ByExpression1.Length - 1;
                else
                    Maximum = ByExpression2.Length - 1;
                string[] R = new string[Maximum + 1];
                for (int I = 0; I <= Maximum; I++) {
                    // Both rows present: left, separator, right; otherwise only the side that
                    // exists, with the separator on its inner edge.
                    if (I < ByExpression1.Length && I < ByExpression2.Length)
                        R[I] = ByExpression1[I] + BySeparator + ByExpression2[I];
                    else if (I < ByExpression1.Length)
                        R[I] = ByExpression1[I] + BySeparator;
                    else if (I < ByExpression2.Length)
                        R[I] = BySeparator + ByExpression2[I];
                }
                return R;
            }
        }
        /// <summary>
        /// Measures each line with the shared widths and passes the widest measure, a space as
        /// padding and the shared widths to the array overload; the lines it returns are rejoined
        /// with NewLine.
        /// </summary>
        public static string AlignCenter(string ByExpression)
        {
            if (ByExpression == null || ByExpression.Length == 0)
                return ByExpression;
            else {
                string[] Passage = ByExpression.Split(new string[] { _NewLine }, System.StringSplitOptions.None);
                int Maximum = 0;
                int L = 0;
                foreach (string S in Passage) {
                    L = MeasureLength(S);
                    if (L > Maximum)
                        Maximum = L;
                }
                Passage = AlignCenter(Passage, Maximum, ' ', _HalfWidth, _FullWidth);
                return string.Join(_NewLine,Passage);
            }
        }
        /// <summary>
        /// Splits on NewLine and hands the lines to the array overload with the caller's width,
        /// padding char and widths.
        /// </summary>
        public static string AlignCenter(string ByExpression, int ByLineWidth, char ByPadding, int ByHalfWidth, int ByFullWidth)
        {
            if (ByExpression == null || ByExpression.Length == 0)
                return ByExpression;
            else {
                string[] Passage = ByExpression.Split(new string[] { _NewLine }, System.StringSplitOptions.None);
                Passage = AlignCenter(Passage,ByLineWidth,ByPadding,ByHalfWidth,ByFullWidth);
                return string.Join(_NewLine,Passage);
            }
        }
        public static string[] AlignCenter(string[] ByExpression)
        {
            return AlignCenter(ByExpression, 0, ' ', _HalfWidth, _FullWidth);
        }
        public static string[] AlignCenter(string[] ByExpression, int ByLineWidth, char ByPadding, int ByHalfWidth, int ByFullWidth)
        {
            return ByExpression;
        }
        /// <summary>
        /// Same measuring step as AlignCenter: the widest line becomes the line width handed on.
        /// </summary>
        public static string AlignLeft(string ByExpression)
        {
            if (ByExpression == null || ByExpression.Length == 0)
                return ByExpression;
            else {
                string[] Passage = ByExpression.Split(new string[] { _NewLine }, System.StringSplitOptions.None);
                int Maximum = 0;
                int L = 0;
                foreach (string S in Passage) {
                    L = MeasureLength(S);
                    if (L > Maximum)
                        Maximum = L;
                }
                Passage = AlignLeft(Passage,Maximum,' ',_HalfWidth,_FullWidth);
                return string.Join(_NewLine,Passage);
            }
        }
        public static string AlignLeft(string ByExpression, int ByLineWidth, char ByPadding, int ByHalfWidth, int ByFullWidth)
        {
            if (ByExpression == null || ByExpression.Length == 0)
                return ByExpression;
            else {
                string[] Passage = ByExpression.Split(new string[] { _NewLine }, System.StringSplitOptions.None);
                Passage = AlignLeft(Passage,ByLineWidth,ByPadding,ByHalfWidth,ByFullWidth);
                return string.Join(_NewLine,Passage);
            }
        }
        public static string[] AlignLeft(string[] ByExpression)
        {
            return AlignLeft(ByExpression, 0, ' ', _HalfWidth, _FullWidth);
        }
        public static string[] AlignLeft(string[] ByExpression, int ByLineWidth, char ByPadding, int ByHalfWidth, int ByFullWidth)
        {
            return ByExpression;
        }
        /// <summary>
        /// Same measuring step again for the right-aligned form.
        /// </summary>
        public static string AlignRight(string ByExpression)
        {
            if (ByExpression == null || ByExpression.Length == 0)
                return ByExpression;
            else {
                string[] Passage = ByExpression.Split(new string[] { _NewLine }, System.StringSplitOptions.None);
                int Maximum = 0;
                int L = 0;
                foreach (string S in Passage) {
                    L = MeasureLength(S);
                    if (L > Maximum)
                        Maximum = L;
                }
                Passage = AlignRight(Passage,Maximum,' ',_HalfWidth,_FullWidth);
                return string.Join(_NewLine,Passage);
            }
        }
        public static string AlignRight(string ByExpression, int ByLineWidth, char ByPadding, int ByHalfWidth, int ByFullWidth)
        {
            if (ByExpression == null || ByExpression.Length == 0)
                return ByExpression;
            else {
                string[] Passage = ByExpression.Split(new string[] { _NewLine }, System.StringSplitOptions.None);
                Passage = AlignRight(Passage,ByLineWidth,ByPadding,ByHalfWidth,ByFullWidth);
                return string.Join(_NewLine,Passage);
            }
        }
        public static string[] AlignRight(string[] ByExpression)
        {
            return AlignRight(ByExpression, 0, ' ', _HalfWidth, _FullWidth);
        }
        public static string[] AlignRight(string[] ByExpression, int ByLineWidth, char ByPadding, int ByHalfWidth, int ByFullWidth)
        {
            return ByExpression;
        }
        /// <summary>
        /// First char upper case, the rest lower case, both by the current culture: "hELLO" gives
        /// "Hello".
        /// </summary>
        public static string Capitalize(string ByExpression) {
            if (string.IsNullOrEmpty(ByExpression))
                return ByExpression;
            else if (ByExpression.Length == 1)
                return ByExpression.ToUpper();
            else
                return (ByExpression.Substring(0,1).ToUpper() + ByExpression.Substring(1).ToLower());
        }
        /// <summary>
        /// Splits on any of the separators, drops empty pieces, capitalizes each word and joins
        /// them with a single space, so the separators are replaced: ("hello_WORLD", "_") gives
        /// "Hello World". A null or empty separator list returns the input unchanged.
        /// </summary>
        public static string Capitalize(string ByExpression, params string[] BySeparator) {
            if (string.IsNullOrEmpty(ByExpression) || BySeparator == null || BySeparator.Length == 0)
                return ByExpression;
            else if (ByExpression.Length == 1)
                return ByExpression.ToUpper();
            else {
                string[] Words = ByExpression.Split(BySeparator, System.StringSplitOptions.RemoveEmptyEntries);
                int Maximum = Words.Length - 1;
                for (int I = 0; I <= Maximum; I++) {
                    if (Words[I].Length == 1)
                        Words[I] = Words[I].ToUpper();
                    else 
                        Words[I] = Words[I].Substring(0, 1).ToUpper() + Words[I].Substring(1).ToLower();
                }
                return string.Join(" ",Words);
            }
        }
        /// <summary>
        /// Capitalizes each element in place and returns the same array instance, so the caller's
        /// array changes as well.
        /// </summary>
        public static string[] Capitalize(string[] ByExpression) {
            if (ByExpression == null || ByExpression.Length == 0)
                return ByExpression;
            else {
                int Maximum = ByExpression.Length - 1;
                for (int I = 0;I <= Maximum;I++) {
                    if (ByExpression[I].Length == 1)
                        ByExpression[I] = ByExpression[I].ToUpper();
                    else
                        ByExpression[I] = ByExpression[I].Substring(0,1).ToUpper() + ByExpression[I].Substring(1).ToLower();
                }
                return ByExpression;
            }
        }
        public static int MeasureLength(string ByExpression)
        {
            return MeasureLength(ByExpression,_HalfWidth,_FullWidth);
        }
        /// <summary>
        /// Display width: chars 0–127 add ByHalfWidth and all others ByFullWidth, so with 1 and 2
        /// "ab中" measures 4. Unlike the other width methods, widths of 0 are accepted here.
        /// </summary>
        public static int MeasureLength(string ByExpression, int ByHalfWidth, int ByFullWidth)
        {
            if (string.IsNullOrEmpty(ByExpression))
                return 0;
            else {
                if (ByHalfWidth < 0) {
                    string messageString = "在計算時半形字元的計算寬度必須大於等於 0";
                    System.ArgumentOutOfRangeException ex = new System.ArgumentOutOfRangeException("ByHalfWidth",ByHalfWidth,messageString);
                    throw ex;
                }
                if (ByFullWidth < 0) {
                    string messageString = "在計算時全形字元的計算寬度必須大於等於 0";
                    System.ArgumentOutOfRangeException ex = new System.ArgumentOutOfRangeException("ByFullWidth",ByFullWidth,messageString);
                    throw ex;
                }
                // Shortcuts that skip the scan: all-one widths equal the char count, and all-zero
                // widths give 0.
                if (ByHalfWidth == 1 && ByFullWidth == 1)
                    return ByExpression.Length;
                else if (ByHalfWidth == 0 && ByFullWidth == 0)
                    return 0;
                else {
                    int L = 0;
                    char[] N = ByExpression.ToCharArray();
                    foreach (char C in N) {
                        if (C >= 0 && C <= 127)
                            L += ByHalfWidth;
                        else
                            L += ByFullWidth;
                    }
                    return L;
                }
            }
        }
        /// <summary>
        /// Splits on any of the separators except where a separator falls between a ByPreserveLeft
        /// marker and the next ByPreserveRight marker. With '"' as both markers and ',' as
        /// separator, 'a,"b,c",d' gives a, "b,c" with its quotes, and d. Empty text or no
        /// separators give an empty array, and text without a usable hit comes back as a single
        /// element.
        /// </summary>
        public static string[] DividePreserve(string ByExpression, string ByPreserveLeft, string ByPreserveRight, params string[] BySeparator)
        {
            if (string.IsNullOrEmpty(ByExpression) || BySeparator == null || BySeparator.Length == 0)
                return new string[0];
            else {
                System.Collections.Generic.List<int> ReserveStart = new System.Collections.Generic.List<int>();
                System.Collections.Generic.List<int> ReserveEnd = new System.Collections.Generic.List<int>();
                int P = 0;
                bool HW = false;
                int Maximum = 0;
                System.Collections.Generic.SortedList<int, int> RemoteKey = new System.Collections.Generic.SortedList<int, int>();
                int K = 0;
                // Preserved regions exist only when both markers are non-empty. Each region runs
                // from just after a left marker to the start of the following right marker, and
                // the search resumes after that right marker; a left marker with no right marker
                // after it ends the region search.
                if (!string.IsNullOrEmpty(ByPreserveLeft) && !string.IsNullOrEmpty(ByPreserveRight)) {
                    int L = -1;
                    int R = -1;
                    int StartKey = 0;
                    while (true) {
                        L = ByExpression.IndexOf(ByPreserveLeft, StartKey);
                        if (L != -1) {
                            L += ByPreserveLeft.Length;
                            R = ByExpression.IndexOf(ByPreserveRight, L);
                            if (R != -1) {
                                ReserveStart.Add(L);
                                ReserveEnd.Add(R);
                            } else {
                                break;
                            }
                        } else {
                            break;
                        }
                        StartKey = R + ByPreserveRight.Length;
                    }
                }
                for (int C=0; C<BySeparator.Length;C++)
                {
                    var S = BySeparator[C];
                    P = 0;
                    while (true) {
                        HW = true;
                        // Every hit of this separator is tested against every region; hits inside
                        // a region are skipped, but the scan still moves past them.
                        K = ByExpression.IndexOf(S,P);
                        if (K != -1) {
                            Maximum = ReserveStart.Count - 1;
                            for (int I = 0; I <= Maximum; I++) {
                                if (Numerics.Between(K, ReserveStart[I], ReserveEnd[I]))
                                    HW = false;
                            }
                            if (HW) {
                                try {
                                    // Hits are keyed by start index with their last index as
                                    // value, and the SortedList keeps them in text order across
                                    // all separators. Two separators matching at the same index
                                    // make Add throw, which is rethrown as
                                    // InvalidOperationException.
                                    RemoteKey.Add(K,K + S.Length - 1);
                                } catch (System.Exception ex) {
                                    string S1 = null;
                                    S1 = "指定的切割符號中含有矛盾現象，不同的符號項目中不可以又包含其他符號項目";
                                    System.InvalidOperationException E = new System.InvalidOperationException(S1,ex);
                                    throw E;
                                }
                            }
                            if (K + S.Length > ByExpression.Length) {
                                break;
                            }
                            P = K + S.Length;
                        } else {
                            break;
                        }
                    }
                }
                // No hit outside the preserved regions leaves the text whole.
                if (RemoteKey.Count == 0)
                    return new string[1] {ByExpression};
                System.Collections.Generic.List<string> R1 = new System.Collections.Generic.List<string>();
                int M1 = 0;
                try {
                    M1 = RemoteKey.Count;
                    // M1 hits give M1 + 1 pieces: the text before the first hit, between
                    // consecutive hits, and after the last. Hits from different separators that
                    // overlap produce a negative length here, and that error is also rethrown as
                    // InvalidOperationException.
                    for (int R2 = 0; R2 <= M1; R2++) {
                        if (R2 == 0)
                            R1.Add(ByExpression.Substring(0,RemoteKey.Keys[R2]));
                        else if (R2 == M1)
                            R1.Add(ByExpression.Substring(RemoteKey.Values[R2 - 1] + 1));
                        else
                            R1.Add(ByExpression.Substring(RemoteKey.Values[R2 - 1] + 1,RemoteKey.Keys[R2] - RemoteKey.Values[R2 - 1] - 1));
                    }
                } catch (System.Exception ex) {
                    string S = null;
                    S = "指定的切割符號中含有矛盾現象，不同的符號項目中不可以又包含其他符號項目";
                    System.InvalidOperationException E = new System.InvalidOperationException(S,ex);
                    throw E;
                }
                return R1.ToArray();
            }
        }
        public static string[] DivideSegment(string ByExpression, int BySegmentLength)
        {
            return DivideSegment(ByExpression, BySegmentLength, _HalfWidth, _FullWidth);
        }
        /// <summary>
        /// Cuts text into pieces no wider than BySegmentLength, starting a new piece before any
        /// char that would overflow. With widths 1 and 2 and length 3, "ab中c" gives "ab" and "中c".
        /// A char wider than the segment still forms a piece, and a too-wide first char adds an
        /// empty first piece.
        /// </summary>
        public static string[] DivideSegment(string ByExpression, int BySegmentLength, int ByHalfWidth, int ByFullWidth)
        {
            if (string.IsNullOrEmpty(ByExpression))
                return new string[0];
            else {
                int Length = 0;
                System.Text.StringBuilder SB = null;
                int CW = 0;
                System.Collections.Generic.List<string> Output = null;
                // Zero or negative segment lengths throw InvalidOperationException.
                if (BySegmentLength <= 0) {
                    string messageString = "切割的區段長度必須大於等於 0";
                    System.InvalidOperationException ex = new System.InvalidOperationException(messageString);
                    throw ex;
                }
                if (ByHalfWidth < 1) {
                    string messageString = "半形字元的計算寬度必須大於 0";
                    System.ArgumentOutOfRangeException ex = new System.ArgumentOutOfRangeException("ByHalfWidth",ByHalfWidth,messageString);
                    throw ex;
                }
                if (ByFullWidth < 1) {
                    string messageString = "全形字元的計算寬度必須大於 0";
                    System.ArgumentOutOfRangeException ex = new System.ArgumentOutOfRangeException("ByFullWidth",ByFullWidth,messageString);
                    throw ex;
                }
                Length = 0;
                SB = new System.Text.StringBuilder();
                CW = 0;
                Output = new System.Collections.Generic.List<string>();
                foreach (char C in ByExpression) {
                    if (C >= 0 && C <= 127)
                        CW = ByHalfWidth;
                    else
                        CW = ByFullWidth;
                    if (Length + CW > BySegmentLength) {
                        Output.Add(SB.ToString());
                        // Setting Length to 0 clears the builder so it can be reused for the next
                        // piece.
                        SB.Length = 0;
                        SB.Append(C);
                        Length = CW;
                    } else {
                        SB.Append(C);
                        Length += CW;
                    }
                }
                // The last piece is added after the loop; for non-empty text it always holds at
                // least the final char.
                if (SB.Length > 0)
                    Output.Add(SB.ToString());
                return Output.ToArray();
            }
        }
        /// <summary>
        /// Splits on several separators at once, cutting in text order: "a,b;c" with "," and ";"
        /// gives a, b and c, and "a,,b" with "," gives a, an empty piece and b. Hits are recorded
        /// and cut the same way as in DividePreserve, with the same errors, but without preserved
        /// regions.
        /// </summary>
        public static string[] Divide(string ByExpression, params string[] BySeparator)
        {
            if (string.IsNullOrEmpty(ByExpression) || BySeparator == null || BySeparator.Length == 0)
                return new string[0];
            else {
                int P = 0;
                System.Collections.Generic.SortedList<int, int> RemoteKey = new System.Collections.Generic.SortedList<int, int>();
                int K = 0;
                foreach (string S in BySeparator) {
                    P = 0;
                    while (true) {
                        K = ByExpression.IndexOf(S,P);
                        if (K != -1) {
                            try {
                                RemoteKey.Add(K,K + S.Length - 1);
                            } catch (System.Exception ex) {
                                string S1 = null;
                                S1 = "指定的切割符號中含有矛盾現象，不同的符號項目中不可以又包含其他符號項目";
                                System.InvalidOperationException E = new System.InvalidOperationException(S1,ex);
                                throw E;
                            }
                            if (K + S.Length > ByExpression.Length) {
                                break;
                            }
                            P = K + S.Length;
                        } else {
                            break;
                        }
                    }
                }
                System.Collections.Generic.List<string> R = new System.Collections.Generic.List<string>();
                // Without hits the whole text is the only element.
                int M = RemoteKey.Count;
                if (M == 0)
                    return new string[1] {ByExpression};
                else {
                    try {
                        for (int I = 0; I <= M; I++) {
                            if (I == 0)
                                R.Add(ByExpression.Substring(0,RemoteKey.Keys[I]));
                            else if (I == M)
                                R.Add(ByExpression.Substring(RemoteKey.Values[I - 1] + 1));
                            else
                                R.Add(ByExpression.Substring(RemoteKey.Values[I - 1] + 1,RemoteKey.Keys[I] - RemoteKey.Values[I - 1] - 1));
                        }
                    } catch (System.Exception ex) {
                        string S = null;
                        S = "指定的切割符號中含有矛盾現象，不同的符號項目中不可以又包含其他符號項目";
                        System.InvalidOperationException E = new System.InvalidOperationException(S,ex);
                        throw E;
                    }
                    return R.ToArray();
                }
            }
        }
        /// <summary>
        /// Share of the distinct chars of the shorter string that also occur in the longer one,
        /// divided by the longer string's length and rounded to two decimals. For "abc" and "abd",
        /// which have equal length so "abd" counts as the longer, a and b match: 2 / 3 = 0.67. Null
        /// or empty on either side gives 0.
        /// </summary>
        public static double Similitude(string ByExpression1, string ByExpression2)
        {
            if (string.IsNullOrEmpty(ByExpression1) || string.IsNullOrEmpty(ByExpression2))
                return 0;
            else {
                string Long = null;
                if (ByExpression1.Length > ByExpression2.Length)
                    Long = ByExpression1;
                else
                    Long = ByExpression2;
                string Short = null;
                if (ByExpression1.Length > ByExpression2.Length)
                    Short = ByExpression2;
                else
                    Short = ByExpression1;
                char[] BigChars = null;
                char[] SmallChars = null;
                System.Collections.Generic.List<char> S = new System.Collections.Generic.List<char>();
                BigChars = Long.ToCharArray();
                SmallChars = Short.ToCharArray();
                double BigCount = BigChars.Length;
                double SamllEquals = 0;
                foreach (char C in SmallChars) {
                    // The S list makes a repeated char count only once, so "aa" against "ab"
                    // scores 1 / 2 = 0.5.
                    if (System.Array.IndexOf(BigChars,C) != -1 && !S.Contains(C)) {
                        SamllEquals += 1;
                        S.Add(C);
                    }
                }
                return Math.Round(SamllEquals / BigCount,2);
            }
        }
        /// <summary>
        /// Removes every char listed by System.IO.Path.GetInvalidPathChars, not this class's
        /// InvalidPathChars set.
        /// </summary>
        public static string RemovePathInvalidChar(string ByExpression)
        {
            if (string.IsNullOrEmpty(ByExpression))
                return ByExpression;
            else {
                string Output = ByExpression;
                char[] Invalids = System.IO.Path.GetInvalidPathChars();
                foreach (char C in Invalids)
                    Output = Output.Replace(C.ToString(),"");
                return Output;
            }
        }
        /// <summary>
        /// Same list, but each char is replaced with '_' so the length is kept.
        /// </summary>
        public static string RepalcePathInvalidChar(string ByExpression)
        {
            if (string.IsNullOrEmpty(ByExpression))
                return ByExpression;
            else {
                string Output = ByExpression;
                char[] Invalids = System.IO.Path.GetInvalidPathChars();
                foreach (char C in Invalids)
                    Output = Output.Replace(C.ToString(),"_");
                return Output;
            }
        }
        /// <summary>
        /// True when the text equals any keyword, compared by ordinal equality through
        /// Array.IndexOf; empty text is false even when "" is one of the keywords.
        /// </summary>
        public static bool EqualOr(string ByExpression, params string[] ByKeyWord)
        {
            if (string.IsNullOrEmpty(ByExpression))
                return false;
            else if (ByKeyWord == null || ByKeyWord.Length == 0)
                return false;
            else if (Array.IndexOf(ByKeyWord, ByExpression) != -1)
                return true;
            else
                return false;
        }
        /// <summary>
        /// True only when the text equals every keyword, so two different keywords can never both
        /// be met.
        /// </summary>
        public static bool EqualAnd(string ByExpression, params string[] ByKeyWord)
        {
            if (string.IsNullOrEmpty(ByExpression))
                return false;
            else if (ByKeyWord == null || ByKeyWord.Length == 0)
                return false;
            else {
                foreach (string S in ByKeyWord) {
                    if (!ByExpression.Equals(S))
                        return false;
                }
                return true;
            }
        }
        /// <summary>
        /// True when the text differs from at least one keyword; empty text or no keywords count as
        /// unequal.
        /// </summary>
        public static bool UnequalOr(string ByExpression, params string[] ByKeyWord)
        {
            if (string.IsNullOrEmpty(ByExpression))
                return true;
            else if (ByKeyWord == null || ByKeyWord.Length == 0)
                return true;
            else {
                foreach (string S in ByKeyWord) {
                    if (!ByExpression.Equals(S))
                        return true;
                }
                return false;
            }
        }
        /// <summary>
        /// True when the text matches none of the keywords.
        /// </summary>
        public static bool UnequalAnd(string ByExpression, params string[] ByKeyWord)
        {
            if (string.IsNullOrEmpty(ByExpression))
                return true;
            else if (ByKeyWord == null || ByKeyWord.Length == 0)
                return true;
            else {
                foreach (string S in ByKeyWord) {
                    if (ByExpression.Equals(S))
                        return false;
                }
                return true;
            }
        }
        /// <summary>
        /// True as soon as any element equals any keyword.
        /// </summary>
        public static bool EqualOr(string[] ByExpression, params string[] ByKeyWord)
        {
            if (ByExpression == null || ByExpression.Length == 0)
                return false;
            else if (ByKeyWord == null || ByKeyWord.Length == 0)
                return false;
            else {
                bool Result = false;
                foreach (string S1 in ByExpression) {
                    if (Array.IndexOf(ByKeyWord, S1) != -1)
                        return true;
                    else
                        continue;
                }
                return Result;
            }
        }
        /// <summary>
        /// Compares every element with every keyword and is true only when every pair is equal,
        /// that is, all elements and all keywords are the same string.
        /// </summary>
        public static bool EqualAnd(string[] ByExpression, params string[] ByKeyWord)
        {
            if (ByExpression == null || ByExpression.Length == 0)
                return false;
            else if (ByKeyWord == null || ByKeyWord.Length == 0)
                return false;
            else {
                bool Result = true;
                foreach (string S1 in ByExpression) {
                    foreach (string S2 in ByKeyWord) {
                        if (!string.Equals(S1, S2))
                            Result = false;
                    }
                }
                return Result;
            }
        }
        /// <summary>
        /// True when any element differs from any keyword.
        /// </summary>
        public static bool UnequalOr(string[] ByExpression, params string[] ByKeyWord)
        {
            if (ByExpression == null ||ByExpression.Length == 0)
                return true;
            else if (ByKeyWord == null || ByKeyWord.Length == 0)
                return true;
            else {
                bool Result = false;
                foreach (string S1 in ByExpression) {
                    foreach (string S2 in ByKeyWord) {
                        if (!string.Equals(S1, S2))
                            Result = true;
                    }
                }
                return Result;
            }
        }
        /// <summary>
        /// True when no element equals any keyword.
        /// </summary>
        public static bool UnequalAnd(string[] ByExpression, params string[] ByKeyWord)
        {
            if (ByExpression == null ||ByExpression.Length == 0)
                return true;
            else if (ByKeyWord == null || ByKeyWord.Length == 0)
                return true;
            else {
                bool Result = true;
                foreach (string S1 in ByExpression) {
                    foreach (string S2 in ByKeyWord) {
                        if (string.Equals(S1, S2))
                            Result = false;
                    }
                }
                return Result;
            }
        }
        /// <summary>
        /// True when the text contains any keyword; string.IndexOf(string) compares by the current
        /// culture.
        /// </summary>
        public static bool IncludeOr(string ByExpression, params string[] ByKeyWord)
        {
            if (string.IsNullOrEmpty(ByExpression))
                return false;
            else if (ByKeyWord == null || ByKeyWord.Length == 0)
                return false;
            else {
                foreach (string S in ByKeyWord) {
                    if (ByExpression.IndexOf(S) != -1)
                        return true;
                }
                return false;
            }
        }
        /// <summary>
        /// True when every keyword occurs in the text; an empty keyword is found at index 0 and so
        /// always counts as present.
        /// </summary>
        public static bool IncludeAnd(string ByExpression, params string[] ByKeyWord)
        {
            if (string.IsNullOrEmpty(ByExpression))
                return false;
            else if (ByKeyWord == null || ByKeyWord.Length == 0)
                return false;
            else {
                foreach (string S in ByKeyWord) {
                    if (ByExpression.IndexOf(S) == -1)
                        return false;
                }
                return true;
            }
        }
        /// <summary>
        /// True when at least one keyword is absent.
        /// </summary>
        public static bool ExcludeOr(string ByExpression, params string[] ByKeyWord)
        {
            if (string.IsNullOrEmpty(ByExpression))
                return true;
            else if (ByKeyWord == null || ByKeyWord.Length == 0)
                return true;
            else {
                foreach (string S in ByKeyWord) {
                    if (ByExpression.IndexOf(S) == -1)
                        return true;
                }
                return false;
            }
        }
        /// <summary>
        /// True when no keyword occurs in the text.
        /// </summary>
        public static bool ExcludeAnd(string ByExpression, params string[] ByKeyWord)
        {
            if (string.IsNullOrEmpty(ByExpression))
                return true;
            else if (ByKeyWord == null || ByKeyWord.Length == 0)
                return true;
            else {
                foreach (string S in ByKeyWord) {
                    if (ByExpression.IndexOf(S) != -1)
                        return false;
                }
                return true;
            }
        }
        /// <summary>
        /// True when some element contains some keyword; all pairs are visited instead of stopping
        /// at the first hit.
        /// </summary>
        public static bool IncludeOr(string[] ByExpression, params string[] ByKeyWord)
        {
            if (ByExpression == null || ByExpression.Length == 0)
                return false;
            else if (ByKeyWord == null || ByKeyWord.Length == 0)
                return false;
            else {
                bool Result = false;
                foreach (string S1 in ByExpression) {
                    foreach (string S2 in ByKeyWord) {
                        if (S1.IndexOf(S2) != -1)
                            Result = true;
                    }
                }
                return Result;
            }
        }
        /// <summary>
        /// True only when every element contains every keyword.
        /// </summary>
        public static bool IncludeAnd(string[] ByExpression, params string[] ByKeyWord)
        {
            if (ByExpression == null || ByExpression.Length == 0)
                return false;
            else if (ByKeyWord == null || ByKeyWord.Length == 0)
                return false;
            else {
                bool Result = true;
                foreach (string S1 in ByExpression) {
                    foreach (string S2 in ByKeyWord) {
                        if (S1.IndexOf(S2) == -1)
                            Result = false;
                    }
                }
                return Result;
            }
        }
        /// <summary>
        /// True when some element lacks some keyword.
        /// </summary>
        public static bool ExcludeOr(string[] ByExpression, params string[] ByKeyWord)
        {
            if (ByExpression == null || ByExpression.Length == 0)
                return true;
            else if (ByKeyWord == null || ByKeyWord.Length == 0)
                return true;
            else {
                bool Result = false;
                foreach (string S1 in ByExpression) {
                    foreach (string S2 in ByKeyWord) {
                        if (S1.IndexOf(S2) == -1)
                            Result = true;
                    }
                }
                return Result;
            }
        }
        /// <summary>
        /// True when no element contains any keyword.
        /// </summary>
        public static bool ExcludeAnd(string[] ByExpression, params string[] ByKeyWord)
        {
            if (ByExpression == null || ByExpression.Length == 0)
                return true;
            else if (ByKeyWord == null || ByKeyWord.Length == 0)
                return true;
            else {
                bool Result = true;
                foreach (string S1 in ByExpression) {
                    foreach (string S2 in ByKeyWord) {
                        if (S1.IndexOf(S2) != -1)
                            Result = false;
                    }
                }
                return Result;
            }
        }
        /// <summary>
        /// Treats ByMatch as key/value pairs with an optional trailing default: keys sit at even
        /// indexes and each value follows its key. Match("b", "a", "1", "b", "2", "x") returns "2";
        /// with "z" nothing matches and the odd count makes "x" the default; with an even count an
        /// unmatched string is returned as is.
        /// </summary>
        public static string Match(string ByString, params string[] ByMatch)
        {
            if (ByMatch == null || ByMatch.Length == 0)
                return ByString;
            else {
                int C = ByMatch.Length;
                int Position = 0;
                bool B = false;
                if (C % 2 == 1)
                    B = true;
                Position = Array.IndexOf(ByMatch, ByString);
                // A hit at an odd index is a value, and a hit at the last index is the default, so
                // the search continues past either.
                while (Position != -1 && (Position % 2 == 1 || Position == C - 1))
                    Position = Array.IndexOf(ByMatch, ByString, Position + 1);
                if (Position != -1)
                    return ByMatch[Position + 1];
                else if (B)
                    return ByMatch[C - 1];
                else
                    return ByString;
            }
        }
        /// <summary>
        /// Replaces {0}, {1} and so on in order, so ("{0}-{1}", "a", "b") gives "a-b". The steps
        /// run one after another on the growing result, so text inserted for {0} that contains {1}
        /// is itself replaced in the next step.
        /// </summary>
        public static string Replacement(string ByFormatString, params string[] ByReplace)
        {
            if (string.IsNullOrEmpty(ByFormatString) || ByReplace == null)
                return ByFormatString;
            else {
                string R = ByFormatString;
                int Maximum = ByReplace.Length - 1;
                for (int I = 0;I <= Maximum;I++)
                    R = R.Replace("{" + I.ToString() + "}",ByReplace[I]);
                return R;
            }
        }
        /// <summary>
        /// Falls back to ByInstead for null or empty text.
        /// </summary>
        public static string Instead(string ByExpression, string ByInstead)
        {
            if (string.IsNullOrEmpty(ByExpression))
                return ByInstead;
            else
                return ByExpression;
        }
        /// <summary>
        /// Joins a base path and a relative path with exactly one backslash: "dir\" + "\file" and
        /// "dir" + "file" both give "dir\file". A relative path containing ":\" is already
        /// drive-rooted and is returned as is, as it is when the base is null or empty.
        /// </summary>
        public static string CombinePath(string ByAbsolutePath, string ByRelativePath)
        {
            if (ByRelativePath.IndexOf(":\\") != -1 || string.IsNullOrEmpty(ByAbsolutePath))
                return ByRelativePath;
            else {
                string Result = string.Empty;
                if (ByAbsolutePath.EndsWith("\\") && ByRelativePath.StartsWith("\\"))
                    Result = ByAbsolutePath.TrimEnd(new char[] { '\\' }) + ByRelativePath;
                else if (!ByAbsolutePath.EndsWith("\\") && !ByRelativePath.StartsWith("\\"))
                    Result = ByAbsolutePath + "\\" + ByRelativePath;
                else
                    Result = ByAbsolutePath + ByRelativePath;
                return Result;
            }
        }
        /// <summary>
        /// Joins the same way, then appends ByExtension, adding the dot when it lacks one, unless
        /// Path.HasExtension already finds an extension: ("dir", "file", "txt") gives
        /// "dir\file.txt". A rooted relative path gets the same extension handling on its own.
        /// </summary>
        public static string CombinePath(string ByAbsolutePath, string ByRelativePath, string ByExtension)
        {
            if (ByRelativePath.IndexOf(":\\") != -1 || string.IsNullOrEmpty(ByAbsolutePath)) {
                if (System.IO.Path.HasExtension(ByRelativePath) || string.IsNullOrEmpty(ByExtension))
                    return ByRelativePath;
                else if (ByExtension.StartsWith("."))
                    return ByRelativePath + ByExtension;
                else
                    return ByRelativePath + "." + ByExtension;
            } else {
                string Result = string.Empty;
                if (ByAbsolutePath.EndsWith("\\") && ByRelativePath.StartsWith("\\"))
                    Result = ByAbsolutePath.TrimEnd(new char[] { '\\' }) + ByRelativePath;
                else if (!ByAbsolutePath.EndsWith("\\") && !ByRelativePath.StartsWith("\\"))
                    Result = ByAbsolutePath + "\\" + ByRelativePath;
                else
                    Result = ByAbsolutePath + ByRelativePath;
                if (System.IO.Path.HasExtension(Result) || string.IsNullOrEmpty(ByExtension))
                    return Result;
                else if (ByExtension.StartsWith("."))
                    return Result + ByExtension;
                else
                    return Result + "." + ByExtension;
            }
        }
        /// <summary>
        /// Matches the lower-cased text against the true and false word lists: "Yes", "ON" and "1"
        /// are true and "off" is false. Null or an unknown word gives false, or ArgumentException
        /// when IsThrowException is set.
        /// </summary>
        public static bool EstimateToBoolean(string ByExpression,bool IsThrowException)
        {
            if (ByExpression == null) {
                if (IsThrowException) {
                    string messageString = "傳入的 ByExpression 引數為 Nothing，無法評估為任何布林值";
                    System.ArgumentException argEx = new System.ArgumentException(messageString,"ByExpression");
                    throw argEx;
                }
                return false;
            } else {
                string T = null;
                T = ByExpression.ToLower();
                if (Array.IndexOf(_TruePartBasis,T) != -1)
                    return true;
                else if (Array.IndexOf(_FalsePartBasis,T) != -1)
                    return false;
                else {
                    if (IsThrowException) {
                        string messageString = "傳入的值 " + ByExpression + " 無法評估為任何布林值";
                        System.ArgumentException argEx = new System.ArgumentException(messageString,"ByExpression");
                        throw argEx;
                    }
                    return false;
                }
            }
        }
        /// <summary>
        /// Writes a boolean in one of the styles, whose words mirror the accepted input lists; an
        /// unlisted style falls back to True and False.
        /// </summary>
        public static string EstimateFromBoolean(bool ByExpression, BooleanAssessStyle ByAccess)
        {
            switch (ByAccess) {
                case BooleanAssessStyle.Normal:
                    return ((ByExpression) ? "True" : "False");
                case BooleanAssessStyle.OneOrZero:
                    return ((ByExpression) ? "1" : "0");
                case BooleanAssessStyle.TorF:
                    return ((ByExpression) ? "T" : "F");
                case BooleanAssessStyle.YesOrNo:
                    return ((ByExpression) ? "Yes" : "No");
                case BooleanAssessStyle.YorN:
                    return ((ByExpression) ? "Y" : "N");
                case BooleanAssessStyle.EorD:
                    return ((ByExpression) ? "E" : "D");
                case BooleanAssessStyle.EnableOrDisable:
                    return ((ByExpression) ? "Enable" : "Disable");
                case BooleanAssessStyle.OnOrOff:
                    return ((ByExpression) ? "On" : "Off");
                default:
                    return ((ByExpression) ? "True" : "False");
            }
        }
        /// <summary>
        /// Same lookup as EstimateToBoolean without exceptions: null or an unknown word returns
        /// ByReplacement.
        /// </summary>
        public static bool EstimateToBooleanInstead(string ByExpression, bool ByReplacement)
        {
            if (ByExpression == null)
                return ByReplacement;
            else {
                string T = ByExpression.ToLower();
                if (Array.IndexOf(_TruePartBasis,T) != -1)
                    return true;
                else if (Array.IndexOf(_FalsePartBasis,T) != -1)
                    return false;
                else
                    return ByReplacement;
            }
        }
        /// <summary>
        /// True when EstimateToBoolean would recognise the text; null is false.
        /// </summary>
        public static bool IsEstimateToBoolean(string ByExpression)
        {
            if (ByExpression == null)
                return false;
            else {
                string T = ByExpression.ToLower();
                if (Array.IndexOf(_TruePartBasis,T) != -1 || Array.IndexOf(_FalsePartBasis,T) != -1)
                    return true;
                else
                    return false;
            }
        }
        public static string Abstract(string ByExpression, string ByLeftFind, string ByRightFind) {
            return Abstract(1, ByExpression, ByLeftFind, ByRightFind, false);
        }
        public static string Abstract(string ByExpression, string ByLeftFind, string ByRightFind, bool IsScope) {
            return Abstract(1, ByExpression, ByLeftFind, ByRightFind, IsScope);
        }
        public static string Abstract(int ByStart, string ByExpression, string ByLeftFind, string ByRightFind) {
            return Abstract(1,ByExpression,ByLeftFind,ByRightFind,false);
        }
        public static string Abstract(int ByStart, string ByExpression, string ByLeftFind, string ByRightFind, bool IsScope) {
            return string.Empty;
        }
        /// <summary>
        /// Searches from index 0.
        /// </summary>
        public static string[] AbstractAll(string ByExpression, string ByLeftFind, string ByRightFind) {
            return AbstractAll(0, ByExpression, ByLeftFind, ByRightFind);
        }
        /// <summary>
        /// Collects every text between a left marker and the next right marker, continuing after
        /// each right marker: "[a][b]" with "[" and "]" gives {"a", "b"}. A negative start becomes
        /// 0, empty text gives an empty array, and an empty marker returns the whole text as the
        /// single element.
        /// </summary>
        public static string[] AbstractAll(int ByStart, string ByExpression, string ByLeftFind, string ByRightFind) {
            if (ByStart < 0)
                ByStart = 0;
            System.Collections.Generic.List<string> Output = new System.Collections.Generic.List<string>();
            if (string.IsNullOrEmpty(ByExpression))
                return Output.ToArray();
            else if (string.IsNullOrEmpty(ByLeftFind) || string.IsNullOrEmpty(ByRightFind)) {
                Output.Add(ByExpression);
                return Output.ToArray();
            } else {
                int PP1 = -1;
                int PP2 = -1;
                while (true) {
                    // 取得左搜尋字串位置
                    PP1 = ByExpression.IndexOf(ByLeftFind, ByStart);
                    if (PP1 != -1) {
                        // The content starts right after the left marker, so the marker itself is
                        // never part of the result.
                        PP1 += ByLeftFind.Length;
                        // 取得右搜尋字串位置
                        PP2 = ByExpression.IndexOf(ByRightFind, PP1);
                        // A left marker with no right marker after it ends the search, so an
                        // unclosed final section is not returned.
                        if (PP2 != -1)
                            Output.Add(ByExpression.Substring(PP1,PP2 - PP1));
                        else {
                            break;
                        }
                    } else {
                        break;
                    }
                    // 延續下一次搜尋作業
                    ByStart = PP2 + ByRightFind.Length;
                }
                return Output.ToArray();
            }
        }
        public static string Abscission(string ByExpression, string ByLeftFind, string ByRightFind, bool IsPreserve) {
            return Abscission(1,ByExpression,ByLeftFind,ByRightFind,-1,IsPreserve,false);
        }
        public static string Abscission(string ByExpression, string ByLeftFind, string ByRightFind, bool IsPreserve, bool IsScope) {
            return Abscission(1,ByExpression,ByLeftFind,ByRightFind,-1,IsPreserve,IsScope);
        }
        public static string Abscission(int ByStart, string ByExpression, string ByLeftFind, string ByRightFind, int ByReplaceCount, bool IsPreserve) {
            return Abscission(1,ByExpression,ByLeftFind,ByRightFind,-1,IsPreserve,false);
        }
        public static string Abscission(int ByStart, string ByExpression, string ByLeftFind, string ByRightFind, int ByReplaceCount, bool IsPreserve, bool IsScope) {
            return ByExpression;
        }
        /// <summary>
        /// Zero-based search from the start for the ByTimes-th match.
        /// </summary>
        public static int Find(string ByExpression, string ByFind, int ByTimes) {
            return Find(0,ByExpression,ByFind,ByTimes);
        }
        /// <summary>
        /// First match searched from index 0.
        /// </summary>
        public static int Find(string ByExpression, string ByFind) {
            return Find(0,ByExpression,ByFind,1);
        }
        public static int Find(int StartKey, string ByExpression, string ByFind) {
            return Find(StartKey,ByExpression,ByFind,1);
        }
        /// <summary>
        /// Returns the zero-based index of the ByTimes-th match. Matches may overlap because the
        /// search resumes one char later. When there is no such match the result is -1.
        /// </summary>
        public static int Find(int StartKey, string ByExpression, string ByFind, int ByTimes) {
            int DR = 0;
            int SK = 0;
            int L = 0;
            // Null or empty text or pattern, a count below 1, or a start past the end all give -1.
            if (ByExpression == null || ByExpression.Length == 0 || ByFind == null || ByFind.Length == 0)
                return -1;
            else if (ByTimes <= 0)
                return -1;
            else if (StartKey > ByExpression.Length)
                return -1;
            else {
                SK = StartKey;
                while (true) {
                    DR = ByExpression.IndexOf(ByFind,SK);
                    if (DR != -1) {
                        L = L + 1;
                        if (ByTimes == L)
                            return DR;
                        // Resuming at DR + 1 is what lets matches overlap: in "aaaa" the second
                        // match of "aa" is at index 1.
                        SK = DR + 1;
                    } else
                        return -1;
                }
            }
        }
        public static int FindLast(string ByExpression, string ByFind) {
            return FindLast(ByExpression, ByFind, 1);
        }
        /// <summary>
        /// Counts matches with Times and turns "ByTimes-th from the end" into "(T - ByTimes + 1)-th
        /// from the start", then asks Find for that one. In "a,b,c" with ",", T is 2, so ByTimes 1
        /// becomes the 2nd match from the start, at index 3.
        /// </summary>
        public static int FindLast(string ByExpression, string ByFind, int ByTimes) {
            int T = 0;
            int Start = 0;
            if (ByExpression == null || ByExpression.Length == 0 || ByFind == null || ByFind.Length == 0)
                return -1;
            else if (ByTimes <= 0)
                return -1;
            else {
                T = Times(ByExpression, ByFind);
                if (T == 0 || ByTimes > T)
                    return -1;
                else {
                    Start = T - ByTimes + 1;
                    return Find(ByExpression, ByFind, Start);
                }
            }
        }
        /// <summary>
        /// Text before the first separator; a missing separator gives null, while null or empty
        /// text or separator returns the text unchanged.
        /// </summary>
        public static string LeftSegment(string ByExpression, string BySeparator)
        {
            if (string.IsNullOrEmpty(ByExpression) || string.IsNullOrEmpty(BySeparator))
                return ByExpression;
            else {
                string R = null;
                int I = ByExpression.IndexOf(BySeparator);
                if (I != -1) {
                    R = ByExpression.Substring(0,I);
                    return R;
                } else
                    return null;
            }
        }
        /// <summary>
        /// Text before the ByTimes-th separator found by Find; a count below 1 or too few
        /// separators gives null.
        /// </summary>
        public static string LeftSegment(string ByExpression, string BySeparator, int ByTimes)
        {
            if (string.IsNullOrEmpty(ByExpression) || string.IsNullOrEmpty(BySeparator))
                return ByExpression;
            else if (ByTimes <= 0)
                return null;
            else {
                string R = null;
                int I = Find(ByExpression, BySeparator, ByTimes);
                if (I != -1) {
                    R = ByExpression.Substring(0,I);
                    return R;
                } else
                    return null;
            }
        }
        /// <summary>
        /// Text after the first separator, so "k=v=w" with "=" gives "v=w".
        /// </summary>
        public static string RightSegment(string ByExpression, string BySeparator)
        {
            if (string.IsNullOrEmpty(ByExpression) || string.IsNullOrEmpty(BySeparator))
                return ByExpression;
            else {
                string R = null;
                int I = ByExpression.IndexOf(BySeparator);
                if (I != -1) {
                    R = ByExpression.Substring(I + BySeparator.Length);
                    return R;
                } else
                    return null;
            }
        }
        /// <summary>
        /// Text after the ByTimes-th separator, under the same null rules.
        /// </summary>
        public static string RightSegment(string ByExpression, string BySeparator, int ByTimes)
        {
            if (string.IsNullOrEmpty(ByExpression) || string.IsNullOrEmpty(BySeparator))
                return ByExpression;
            else if (ByTimes <= 0)
                return null;
            else {
                string R = null;
                int I = Find(ByExpression, BySeparator, ByTimes);
                if (I != -1) {
                    R = ByExpression.Substring(I + BySeparator.Length);
                    return R;
                } else
                    return null;
            }
        }
        public static string LeftSegmentLast(string ByExpression, string BySeparator)
        {
            return null;
        }
        public static string RightSegmentLast(string ByExpression, string BySeparator)
        {
            return null;
        }
        /// <summary>
        /// Text before the ByTimes-th separator counted from the end, so "a,b,c" with "," and 1
        /// gives "a,b".
        /// </summary>
        public static string LeftSegmentLast(string ByExpression, string BySeparator, int ByTimes)
        {
            if (string.IsNullOrEmpty(ByExpression) || string.IsNullOrEmpty(BySeparator))
                return ByExpression;
            else if (ByTimes <= 0)
                return null;
            else {
                string R = null;
                int I = FindLast(ByExpression, BySeparator,ByTimes);
                if (I != -1) {
                    R = ByExpression.Substring(0,I);
                    return R;
                } else
                    return null;
            }
        }
        /// <summary>
        /// Text after that separator, so the same call gives "c".
        /// </summary>
        public static string RightSegmentLast(string ByExpression, string BySeparator, int ByTimes)
        {
            if (string.IsNullOrEmpty(ByExpression) || string.IsNullOrEmpty(BySeparator))
                return ByExpression;
            else if (ByTimes <= 0)
                return null;
            else {
                string R = null;
                int I = FindLast(ByExpression, BySeparator, ByTimes);
                if (I != -1) {
                    R = ByExpression.Substring(I + BySeparator.Length);
                    return R;
                } else
                    return null;
            }
        }

    #endregion
        #region " 共用屬性 "
        /// <summary>
        /// Changing NewLine changes how the split, join and wrap methods divide text, and which
        /// sequence Arrange strips.
        /// </summary>
        public static string NewLine {
            get {
                return _NewLine;
            }
            set {
                // Null or empty is rejected, so those methods always have a real separator to
                // split on.
                if (string.IsNullOrEmpty(value)) {
                    string S = "換行字元不可為 String.Empty 或 Nothing";
                    System.ArgumentException E = new System.ArgumentException(S,"value");
                    throw E;
                }
                _NewLine = value;
            }
        }
        /// <summary>
        /// Default half width for calls that pass none; it must stay at 1 or more.
        /// </summary>
        public static int HalfWidth {
            get {
                return _HalfWidth;
            }
            set {
                if (value < 1) {
                    string S = "計算寬度必須大於 0";
                    System.ArgumentOutOfRangeException E = new System.ArgumentOutOfRangeException("value",value,S);
                    throw E;
                }
                _HalfWidth = value;
            }
        }
        /// <summary>
        /// Default full width, with the same rule.
        /// </summary>
        public static int FullWidth {
            get {
                return _FullWidth;
            }
            set {
                if (value < 1) {
                    string S = "計算寬度必須大於 0";
                    System.ArgumentOutOfRangeException E = new System.ArgumentOutOfRangeException("value",value,S);
                    throw E;
                }
                _FullWidth = value;
            }
        }
        public static char[] InvalidFileNameChars {
            get {
                return _InvalidFileNameChar;
            }
        }
        public static char[] InvalidPathChars {
            get {
                return _InvalidPathChar;
            }
        }
        #endregion

    }
}
