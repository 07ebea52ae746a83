/*
 * Classifies single characters by using the char code as an index into a 256-entry table of
 * CharCategory values, which the static constructor builds once. Any char above 0xFF skips the
 * table and is treated as CharCategory.Word. Each predicate repeats the same lookup and then tests
 * the result in one of two ways: exact equality with a single enum value, or masking with a group
 * value and requiring every bit of that group. That second test treats CharCategory as a bit-flag
 * set. ValidateCategory and ValidateCategoryOrChars apply the masked test to lists of categories
 * supplied by the caller, and the second also accepts explicit UnicodeChar values. A second table
 * holds the System.Globalization.UnicodeCategory of the same 256 code points, and both tables are
 * shared static state that nothing writes after construction.
 */
using System;
using System.Globalization;

namespace DralaTix {

    /// <summary>
    /// Every member is static and the class keeps no per-instance data, so callers use it as
    /// Chars.IsLetter(c) and similar. The static tables are the only state, and all methods share
    /// them.
    /// </summary>
    public class Chars {
        /// <summary>
        /// At index n this holds the UnicodeCategory of code point n, for n from 0 through 255.
        /// Each value is the enum's underlying integer from Convert.ToInt32, so reading an entry
        /// back means casting it to UnicodeCategory. Its categories do not map one-to-one onto
        /// _CharCategorys; for example, NBSP is SpaceSeparator here but Latin1PunctuationOrSymbol
        /// there.
        /// </summary>
        private static int[] _UnicodeCategorys;
        /// <summary>
        /// At index n this holds the CharCategory of code point n, for n from 0 through 255, stored
        /// as an int. Every predicate casts the entry back to CharCategory, so the table and the
        /// enum must stay in step. The table length of exactly 256 is what makes the ByChar &gt;
        /// 0xff guard sufficient. If an entry were removed, the highest codes would throw
        /// IndexOutOfRangeException, and every later entry would shift onto the wrong character.
        /// </summary>
        private static int[] _CharCategorys;

        /// <summary>
        /// The runtime runs a static constructor once, before any static member of Chars is first
        /// used, so both tables are full by the time a predicate indexes them and callers need no
        /// setup call. If this body threw, every later use of the class would fail with
        /// TypeInitializationException.
        /// </summary>
        static Chars() {
            // Entries follow code order with no gaps. Indexes 0 to 31 hold the C0 controls, 32 is
            // space, 33 to 126 are the printable ASCII characters labelled in the trailing
            // comments, and 127 is DELETE. Indexes 128 to 159 hold the C1 controls (PAD through
            // APC), and 160 to 255 run from NBSP to ÿ. A label can be checked against its index by
            // counting: '0' is 48, 'A' is 65, 'a' is 97, 'À' is 192 and 'ÿ' is 255.
            _UnicodeCategorys = new int[]{Convert.ToInt32(UnicodeCategory.Control),
                                                 Convert.ToInt32(UnicodeCategory.Control),
                                                 Convert.ToInt32(UnicodeCategory.Control),
                                                 Convert.ToInt32(UnicodeCategory.Control),
                                                 Convert.ToInt32(UnicodeCategory.Control),
                                                 Convert.ToInt32(UnicodeCategory.Control),
                                                 Convert.ToInt32(UnicodeCategory.Control),
                                                 Convert.ToInt32(UnicodeCategory.Control),
                                                 Convert.ToInt32(UnicodeCategory.Control),
                                                 Convert.ToInt32(UnicodeCategory.Control),
                                                 Convert.ToInt32(UnicodeCategory.Control),
                                                 Convert.ToInt32(UnicodeCategory.Control),
                                                 Convert.ToInt32(UnicodeCategory.Control),
                                                 Convert.ToInt32(UnicodeCategory.Control),
                                                 Convert.ToInt32(UnicodeCategory.Control),
                                                 Convert.ToInt32(UnicodeCategory.Control),
                                                 Convert.ToInt32(UnicodeCategory.Control),
                                                 Convert.ToInt32(UnicodeCategory.Control),
                                                 Convert.ToInt32(UnicodeCategory.Control),
                                                 Convert.ToInt32(UnicodeCategory.Control),
                                                 Convert.ToInt32(UnicodeCategory.Control),
                                                 Convert.ToInt32(UnicodeCategory.Control),
                                                 Convert.ToInt32(UnicodeCategory.Control),
                                                 Convert.ToInt32(UnicodeCategory.Control),
                                                 Convert.ToInt32(UnicodeCategory.Control),
                                                 Convert.ToInt32(UnicodeCategory.Control),
                                                 Convert.ToInt32(UnicodeCategory.Control),
                                                 Convert.ToInt32(UnicodeCategory.Control),
                                                 Convert.ToInt32(UnicodeCategory.Control),
                                                 Convert.ToInt32(UnicodeCategory.Control),
                                                 Convert.ToInt32(UnicodeCategory.Control),
                                                 Convert.ToInt32(UnicodeCategory.Control),
                                                 Convert.ToInt32(UnicodeCategory.SpaceSeparator),
                                                 Convert.ToInt32(UnicodeCategory.OtherPunctuation),//!
                                                 Convert.ToInt32(UnicodeCategory.OtherPunctuation),//"
                                                 Convert.ToInt32(UnicodeCategory.OtherPunctuation),//#
                                                 Convert.ToInt32(UnicodeCategory.CurrencySymbol),//$
                                                 Convert.ToInt32(UnicodeCategory.OtherPunctuation),//%
                                                 Convert.ToInt32(UnicodeCategory.OtherPunctuation),//&
                                                 Convert.ToInt32(UnicodeCategory.OtherPunctuation),//'
                                                 Convert.ToInt32(UnicodeCategory.OpenPunctuation),//(
                                                 Convert.ToInt32(UnicodeCategory.ClosePunctuation),//)
                                                 Convert.ToInt32(UnicodeCategory.OtherPunctuation),//*
                                                 Convert.ToInt32(UnicodeCategory.MathSymbol),//+
                                                 Convert.ToInt32(UnicodeCategory.OtherPunctuation),//,
                                                 Convert.ToInt32(UnicodeCategory.DashPunctuation),//-
                                                 Convert.ToInt32(UnicodeCategory.OtherPunctuation),//.
                                                 Convert.ToInt32(UnicodeCategory.OtherPunctuation),// /
                                                 Convert.ToInt32(UnicodeCategory.DecimalDigitNumber),//0
                                                 Convert.ToInt32(UnicodeCategory.DecimalDigitNumber),//1
                                                 Convert.ToInt32(UnicodeCategory.DecimalDigitNumber),//2
                                                 Convert.ToInt32(UnicodeCategory.DecimalDigitNumber),//3
                                                 Convert.ToInt32(UnicodeCategory.DecimalDigitNumber),//4
                                                 Convert.ToInt32(UnicodeCategory.DecimalDigitNumber),//5
                                                 Convert.ToInt32(UnicodeCategory.DecimalDigitNumber),//6
                                                 Convert.ToInt32(UnicodeCategory.DecimalDigitNumber),//7
                                                 Convert.ToInt32(UnicodeCategory.DecimalDigitNumber),//8
                                                 Convert.ToInt32(UnicodeCategory.DecimalDigitNumber),//9
                                                 Convert.ToInt32(UnicodeCategory.OtherPunctuation),//:
                                                 Convert.ToInt32(UnicodeCategory.OtherPunctuation),//;
                                                 Convert.ToInt32(UnicodeCategory.MathSymbol),//<
                                                 Convert.ToInt32(UnicodeCategory.MathSymbol),//=
                                                 Convert.ToInt32(UnicodeCategory.MathSymbol),//>
                                                 Convert.ToInt32(UnicodeCategory.OtherPunctuation),//?
                                                 Convert.ToInt32(UnicodeCategory.OtherPunctuation),//@
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//A
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//B
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//C
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//D
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//E
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//F
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//G
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//H
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//I
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//J
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//K
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//L
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//M
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//N
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//O
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//P
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//Q
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//R
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//S
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//T
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//U
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//V
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//W
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//X
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//Y
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//Z
                                                 Convert.ToInt32(UnicodeCategory.OpenPunctuation),//[
                                                 Convert.ToInt32(UnicodeCategory.OtherPunctuation),//\
                                                 Convert.ToInt32(UnicodeCategory.ClosePunctuation),//]
                                                 Convert.ToInt32(UnicodeCategory.ModifierSymbol),//^
                                                 Convert.ToInt32(UnicodeCategory.ConnectorPunctuation),//_
                                                 Convert.ToInt32(UnicodeCategory.ModifierSymbol),//`
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//a
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//b
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//c
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//d
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//e
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//f
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//g
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//h
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//i
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//j
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//k
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//l
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//m
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//n
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//o
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//p
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//q
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//r
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//s
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//t
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//u
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//v
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//w
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//x
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//y
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//z
                                                 Convert.ToInt32(UnicodeCategory.OpenPunctuation),//{
                                                 Convert.ToInt32(UnicodeCategory.MathSymbol),//|
                                                 Convert.ToInt32(UnicodeCategory.ClosePunctuation),//}
                                                 Convert.ToInt32(UnicodeCategory.MathSymbol),//~
                                                 Convert.ToInt32(UnicodeCategory.Control),//DELETE
                                                 Convert.ToInt32(UnicodeCategory.Control),//PAD
                                                 Convert.ToInt32(UnicodeCategory.Control),//HOP
                                                 Convert.ToInt32(UnicodeCategory.Control),//BPH
                                                 Convert.ToInt32(UnicodeCategory.Control),//NBH
                                                 Convert.ToInt32(UnicodeCategory.Control),//IND
                                                 Convert.ToInt32(UnicodeCategory.Control),//NEL
                                                 Convert.ToInt32(UnicodeCategory.Control),//SSA
                                                 Convert.ToInt32(UnicodeCategory.Control),//ESA
                                                 Convert.ToInt32(UnicodeCategory.Control),//HTS
                                                 Convert.ToInt32(UnicodeCategory.Control),//HTJ
                                                 Convert.ToInt32(UnicodeCategory.Control),//Vts
                                                 Convert.ToInt32(UnicodeCategory.Control),//PLD
                                                 Convert.ToInt32(UnicodeCategory.Control),//PLU
                                                 Convert.ToInt32(UnicodeCategory.Control),//RI
                                                 Convert.ToInt32(UnicodeCategory.Control),//SS2
                                                 Convert.ToInt32(UnicodeCategory.Control),//SS3
                                                 Convert.ToInt32(UnicodeCategory.Control),//DCS
                                                 Convert.ToInt32(UnicodeCategory.Control),//PU1
                                                 Convert.ToInt32(UnicodeCategory.Control),//PU2
                                                 Convert.ToInt32(UnicodeCategory.Control),//sts
                                                 Convert.ToInt32(UnicodeCategory.Control),//CCH
                                                 Convert.ToInt32(UnicodeCategory.Control),//MW
                                                 Convert.ToInt32(UnicodeCategory.Control),//SPA
                                                 Convert.ToInt32(UnicodeCategory.Control),//EPA
                                                 Convert.ToInt32(UnicodeCategory.Control),//SOS
                                                 Convert.ToInt32(UnicodeCategory.Control),//SGCI
                                                 Convert.ToInt32(UnicodeCategory.Control),//SCI
                                                 Convert.ToInt32(UnicodeCategory.Control),//CSI
                                                 Convert.ToInt32(UnicodeCategory.Control),//ST
                                                 Convert.ToInt32(UnicodeCategory.Control),//OSC
                                                 Convert.ToInt32(UnicodeCategory.Control),//PM
                                                 Convert.ToInt32(UnicodeCategory.Control),//APC
                                                 Convert.ToInt32(UnicodeCategory.SpaceSeparator),//NBSP
                                                 Convert.ToInt32(UnicodeCategory.OtherPunctuation),//¡
                                                 Convert.ToInt32(UnicodeCategory.CurrencySymbol),//¢
                                                 Convert.ToInt32(UnicodeCategory.CurrencySymbol),//£
                                                 Convert.ToInt32(UnicodeCategory.CurrencySymbol),//¤
                                                 Convert.ToInt32(UnicodeCategory.CurrencySymbol),//¥
                                                 Convert.ToInt32(UnicodeCategory.OtherSymbol),//¦
                                                 Convert.ToInt32(UnicodeCategory.OtherSymbol),//§
                                                 Convert.ToInt32(UnicodeCategory.ModifierSymbol),//¨
                                                 Convert.ToInt32(UnicodeCategory.OtherSymbol),//©
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//ª
                                                 Convert.ToInt32(UnicodeCategory.InitialQuotePunctuation),//«
                                                 Convert.ToInt32(UnicodeCategory.MathSymbol),//¬
                                                 Convert.ToInt32(UnicodeCategory.DashPunctuation),//SHY
                                                 Convert.ToInt32(UnicodeCategory.OtherSymbol),//®
                                                 Convert.ToInt32(UnicodeCategory.ModifierSymbol),//¯
                                                 Convert.ToInt32(UnicodeCategory.OtherSymbol),//°
                                                 Convert.ToInt32(UnicodeCategory.MathSymbol),//±
                                                 Convert.ToInt32(UnicodeCategory.OtherNumber),//²
                                                 Convert.ToInt32(UnicodeCategory.OtherNumber),//³
                                                 Convert.ToInt32(UnicodeCategory.ModifierSymbol),//´
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//µ
                                                 Convert.ToInt32(UnicodeCategory.OtherSymbol),//¶
                                                 Convert.ToInt32(UnicodeCategory.OtherSymbol),//·
                                                 Convert.ToInt32(UnicodeCategory.ModifierSymbol),//¸
                                                 Convert.ToInt32(UnicodeCategory.OtherNumber),//¹
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//º
                                                 Convert.ToInt32(UnicodeCategory.FinalQuotePunctuation),//»
                                                 Convert.ToInt32(UnicodeCategory.OtherNumber),//¼
                                                 Convert.ToInt32(UnicodeCategory.OtherNumber),//½
                                                 Convert.ToInt32(UnicodeCategory.OtherNumber),//¾
                                                 Convert.ToInt32(UnicodeCategory.OtherPunctuation),//¿
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//À
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//Á
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//Â
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//Ã
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//Ä
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//Å
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//Æ
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//Ç
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//È
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//É
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//Ê
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//Ë
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//Ì
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//Í
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//Î
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//Ï
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//Ð
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//Ñ
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//Ò
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//Ó
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//Ô
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//Õ
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//Ö
                                                 Convert.ToInt32(UnicodeCategory.MathSymbol),//×
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//Ø
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//Ù
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//Ú
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//Û
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//Ü
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//Ý
                                                 Convert.ToInt32(UnicodeCategory.UppercaseLetter),//Þ
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//ß
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//à
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//á
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//â
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//ã
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//ä
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//å
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//æ
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//ç
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//è
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//é
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//ê
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//ë
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//ì
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//í
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//î
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//ï
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//ð
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//ñ
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//ò
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//ó
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//ô
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//õ
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//ö
                                                 Convert.ToInt32(UnicodeCategory.MathSymbol),//÷
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//ø
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//ù
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//ú
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//û
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//ü
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//ý
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter),//þ
                                                 Convert.ToInt32(UnicodeCategory.LowercaseLetter) //ÿ
                                                };


            // Same 256-slot layout as the table above, but with the coarser CharCategory values
            // that the predicates actually read. All ASCII punctuation and symbols collapse into
            // PunctuationOrSymbol, and only A–Z and a–z get the plain UppercaseLetter and
            // LowercaseLetter. Codes 128 to 159 are Latin1ControlChars, while 127 stays
            // ControlChars. From 160 upward, letters are Latin1UppercaseLetter or
            // Latin1LowercaseLetter, and everything else, including NBSP, ª, µ, º, ×, ÷ and the
            // superscript and fraction digits, is Latin1PunctuationOrSymbol.
            _CharCategorys = new int[]{Convert.ToInt32(CharCategory.ControlChars),
                                                Convert.ToInt32(CharCategory.ControlChars),
                                                Convert.ToInt32(CharCategory.ControlChars),
                                                Convert.ToInt32(CharCategory.ControlChars),
                                                Convert.ToInt32(CharCategory.ControlChars),
                                                Convert.ToInt32(CharCategory.ControlChars),
                                                Convert.ToInt32(CharCategory.ControlChars),
                                                Convert.ToInt32(CharCategory.ControlChars),
                                                Convert.ToInt32(CharCategory.ControlChars),
                                                Convert.ToInt32(CharCategory.ControlChars),
                                                Convert.ToInt32(CharCategory.ControlChars),
                                                Convert.ToInt32(CharCategory.ControlChars),
                                                Convert.ToInt32(CharCategory.ControlChars),
                                                Convert.ToInt32(CharCategory.ControlChars),
                                                Convert.ToInt32(CharCategory.ControlChars),
                                                Convert.ToInt32(CharCategory.ControlChars),
                                                Convert.ToInt32(CharCategory.ControlChars),
                                                Convert.ToInt32(CharCategory.ControlChars),
                                                Convert.ToInt32(CharCategory.ControlChars),
                                                Convert.ToInt32(CharCategory.ControlChars),
                                                Convert.ToInt32(CharCategory.ControlChars),
                                                Convert.ToInt32(CharCategory.ControlChars),
                                                Convert.ToInt32(CharCategory.ControlChars),
                                                Convert.ToInt32(CharCategory.ControlChars),
                                                Convert.ToInt32(CharCategory.ControlChars),
                                                Convert.ToInt32(CharCategory.ControlChars),
                                                Convert.ToInt32(CharCategory.ControlChars),
                                                Convert.ToInt32(CharCategory.ControlChars),
                                                Convert.ToInt32(CharCategory.ControlChars),
                                                Convert.ToInt32(CharCategory.ControlChars),
                                                Convert.ToInt32(CharCategory.ControlChars),
                                                Convert.ToInt32(CharCategory.ControlChars),
                                                Convert.ToInt32(CharCategory.Space),
                                                Convert.ToInt32(CharCategory.PunctuationOrSymbol),//!
                                                Convert.ToInt32(CharCategory.PunctuationOrSymbol),//"
                                                Convert.ToInt32(CharCategory.PunctuationOrSymbol),//#
                                                Convert.ToInt32(CharCategory.PunctuationOrSymbol),//$
                                                Convert.ToInt32(CharCategory.PunctuationOrSymbol),//%
                                                Convert.ToInt32(CharCategory.PunctuationOrSymbol),//&
                                                Convert.ToInt32(CharCategory.PunctuationOrSymbol),//'
                                                Convert.ToInt32(CharCategory.PunctuationOrSymbol),//(
                                                Convert.ToInt32(CharCategory.PunctuationOrSymbol),//)
                                                Convert.ToInt32(CharCategory.PunctuationOrSymbol),//*
                                                Convert.ToInt32(CharCategory.PunctuationOrSymbol),//+
                                                Convert.ToInt32(CharCategory.PunctuationOrSymbol),//,
                                                Convert.ToInt32(CharCategory.PunctuationOrSymbol),//-
                                                Convert.ToInt32(CharCategory.PunctuationOrSymbol),//.
                                                Convert.ToInt32(CharCategory.PunctuationOrSymbol),// /
                                                Convert.ToInt32(CharCategory.DecimalDigitNumber),//0
                                                Convert.ToInt32(CharCategory.DecimalDigitNumber),//1
                                                Convert.ToInt32(CharCategory.DecimalDigitNumber),//2
                                                Convert.ToInt32(CharCategory.DecimalDigitNumber),//3
                                                Convert.ToInt32(CharCategory.DecimalDigitNumber),//4
                                                Convert.ToInt32(CharCategory.DecimalDigitNumber),//5
                                                Convert.ToInt32(CharCategory.DecimalDigitNumber),//6
                                                Convert.ToInt32(CharCategory.DecimalDigitNumber),//7
                                                Convert.ToInt32(CharCategory.DecimalDigitNumber),//8
                                                Convert.ToInt32(CharCategory.DecimalDigitNumber),//9
                                                Convert.ToInt32(CharCategory.PunctuationOrSymbol),//:
                                                Convert.ToInt32(CharCategory.PunctuationOrSymbol),//;
                                                Convert.ToInt32(CharCategory.PunctuationOrSymbol),//<
                                                Convert.ToInt32(CharCategory.PunctuationOrSymbol),//=
                                                Convert.ToInt32(CharCategory.PunctuationOrSymbol),//>
                                                Convert.ToInt32(CharCategory.PunctuationOrSymbol),//?
                                                Convert.ToInt32(CharCategory.PunctuationOrSymbol),//@
                                                Convert.ToInt32(CharCategory.UppercaseLetter),//A
                                                Convert.ToInt32(CharCategory.UppercaseLetter),//B
                                                Convert.ToInt32(CharCategory.UppercaseLetter),//C
                                                Convert.ToInt32(CharCategory.UppercaseLetter),//D
                                                Convert.ToInt32(CharCategory.UppercaseLetter),//E
                                                Convert.ToInt32(CharCategory.UppercaseLetter),//F
                                                Convert.ToInt32(CharCategory.UppercaseLetter),//G
                                                Convert.ToInt32(CharCategory.UppercaseLetter),//H
                                                Convert.ToInt32(CharCategory.UppercaseLetter),//I
                                                Convert.ToInt32(CharCategory.UppercaseLetter),//J
                                                Convert.ToInt32(CharCategory.UppercaseLetter),//K
                                                Convert.ToInt32(CharCategory.UppercaseLetter),//L
                                                Convert.ToInt32(CharCategory.UppercaseLetter),//M
                                                Convert.ToInt32(CharCategory.UppercaseLetter),//N
                                                Convert.ToInt32(CharCategory.UppercaseLetter),//O
                                                Convert.ToInt32(CharCategory.UppercaseLetter),//P
                                                Convert.ToInt32(CharCategory.UppercaseLetter),//Q
                                                Convert.ToInt32(CharCategory.UppercaseLetter),//R
                                                Convert.ToInt32(CharCategory.UppercaseLetter),//S
                                                Convert.ToInt32(CharCategory.UppercaseLetter),//T
                                                Convert.ToInt32(CharCategory.UppercaseLetter),//U
                                                Convert.ToInt32(CharCategory.UppercaseLetter),//V
                                                Convert.ToInt32(CharCategory.UppercaseLetter),//W
                                                Convert.ToInt32(CharCategory.UppercaseLetter),//X
                                                Convert.ToInt32(CharCategory.UppercaseLetter),//Y
                                                Convert.ToInt32(CharCategory.UppercaseLetter),//Z
                                                Convert.ToInt32(CharCategory.PunctuationOrSymbol),//[
                                                Convert.ToInt32(CharCategory.PunctuationOrSymbol),//\
                                                Convert.ToInt32(CharCategory.PunctuationOrSymbol),//]
                                                Convert.ToInt32(CharCategory.PunctuationOrSymbol),//^
                                                Convert.ToInt32(CharCategory.PunctuationOrSymbol),//_
                                                Convert.ToInt32(CharCategory.PunctuationOrSymbol),//`
                                                Convert.ToInt32(CharCategory.LowercaseLetter),//a
                                                Convert.ToInt32(CharCategory.LowercaseLetter),//b
                                                Convert.ToInt32(CharCategory.LowercaseLetter),//c
                                                Convert.ToInt32(CharCategory.LowercaseLetter),//d
                                                Convert.ToInt32(CharCategory.LowercaseLetter),//e
                                                Convert.ToInt32(CharCategory.LowercaseLetter),//f
                                                Convert.ToInt32(CharCategory.LowercaseLetter),//g
                                                Convert.ToInt32(CharCategory.LowercaseLetter),//h
                                                Convert.ToInt32(CharCategory.LowercaseLetter),//i
                                                Convert.ToInt32(CharCategory.LowercaseLetter),//j
                                                Convert.ToInt32(CharCategory.LowercaseLetter),//k
                                                Convert.ToInt32(CharCategory.LowercaseLetter),//l
                                                Convert.ToInt32(CharCategory.LowercaseLetter),//m
                                                Convert.ToInt32(CharCategory.LowercaseLetter),//n
                                                Convert.ToInt32(CharCategory.LowercaseLetter),//o
                                                Convert.ToInt32(CharCategory.LowercaseLetter),//p
                                                Convert.ToInt32(CharCategory.LowercaseLetter),//q
                                                Convert.ToInt32(CharCategory.LowercaseLetter),//r
                                                Convert.ToInt32(CharCategory.LowercaseLetter),//s
                                                Convert.ToInt32(CharCategory.LowercaseLetter),//t
                                                Convert.ToInt32(CharCategory.LowercaseLetter),//u
                                                Convert.ToInt32(CharCategory.LowercaseLetter),//v
                                                Convert.ToInt32(CharCategory.LowercaseLetter),//w
                                                Convert.ToInt32(CharCategory.LowercaseLetter),//x
                                                Convert.ToInt32(CharCategory.LowercaseLetter),//y
                                                Convert.ToInt32(CharCategory.LowercaseLetter),//z
                                                Convert.ToInt32(CharCategory.PunctuationOrSymbol),//{
                                                Convert.ToInt32(CharCategory.PunctuationOrSymbol),//|
                                                Convert.ToInt32(CharCategory.PunctuationOrSymbol),//}
                                                Convert.ToInt32(CharCategory.PunctuationOrSymbol),//~
                                                Convert.ToInt32(CharCategory.ControlChars), //DELETE
                                                Convert.ToInt32(CharCategory.Latin1ControlChars), //PAD
                                                Convert.ToInt32(CharCategory.Latin1ControlChars), //HOP
                                                Convert.ToInt32(CharCategory.Latin1ControlChars), //BPH
                                                Convert.ToInt32(CharCategory.Latin1ControlChars), //NBH
                                                Convert.ToInt32(CharCategory.Latin1ControlChars), //IND
                                                Convert.ToInt32(CharCategory.Latin1ControlChars), //NEL
                                                Convert.ToInt32(CharCategory.Latin1ControlChars), //SSA
                                                Convert.ToInt32(CharCategory.Latin1ControlChars), //ESA
                                                Convert.ToInt32(CharCategory.Latin1ControlChars), //HTS
                                                Convert.ToInt32(CharCategory.Latin1ControlChars), //HTJ
                                                Convert.ToInt32(CharCategory.Latin1ControlChars), //Vts
                                                Convert.ToInt32(CharCategory.Latin1ControlChars), //PLD
                                                Convert.ToInt32(CharCategory.Latin1ControlChars), //PLU
                                                Convert.ToInt32(CharCategory.Latin1ControlChars), //RI
                                                Convert.ToInt32(CharCategory.Latin1ControlChars), //SS2
                                                Convert.ToInt32(CharCategory.Latin1ControlChars), //SS3
                                                Convert.ToInt32(CharCategory.Latin1ControlChars), //DCS
                                                Convert.ToInt32(CharCategory.Latin1ControlChars), //PU1
                                                Convert.ToInt32(CharCategory.Latin1ControlChars), //PU2
                                                Convert.ToInt32(CharCategory.Latin1ControlChars), //sts
                                                Convert.ToInt32(CharCategory.Latin1ControlChars), //CCH
                                                Convert.ToInt32(CharCategory.Latin1ControlChars), //MW
                                                Convert.ToInt32(CharCategory.Latin1ControlChars), //SPA
                                                Convert.ToInt32(CharCategory.Latin1ControlChars), //EPA
                                                Convert.ToInt32(CharCategory.Latin1ControlChars), //SOS
                                                Convert.ToInt32(CharCategory.Latin1ControlChars), //SGCI
                                                Convert.ToInt32(CharCategory.Latin1ControlChars), //SCI
                                                Convert.ToInt32(CharCategory.Latin1ControlChars), //CSI
                                                Convert.ToInt32(CharCategory.Latin1ControlChars), //ST
                                                Convert.ToInt32(CharCategory.Latin1ControlChars), //OSC
                                                Convert.ToInt32(CharCategory.Latin1ControlChars), //PM
                                                Convert.ToInt32(CharCategory.Latin1ControlChars), //APC
                                                Convert.ToInt32(CharCategory.Latin1PunctuationOrSymbol), //NBSP
                                                Convert.ToInt32(CharCategory.Latin1PunctuationOrSymbol), //¡
                                                Convert.ToInt32(CharCategory.Latin1PunctuationOrSymbol), //¢
                                                Convert.ToInt32(CharCategory.Latin1PunctuationOrSymbol), //£
                                                Convert.ToInt32(CharCategory.Latin1PunctuationOrSymbol), //¤
                                                Convert.ToInt32(CharCategory.Latin1PunctuationOrSymbol), //¥
                                                Convert.ToInt32(CharCategory.Latin1PunctuationOrSymbol), //¦
                                                Convert.ToInt32(CharCategory.Latin1PunctuationOrSymbol), //§
                                                Convert.ToInt32(CharCategory.Latin1PunctuationOrSymbol), //¨
                                                Convert.ToInt32(CharCategory.Latin1PunctuationOrSymbol), //©
                                                Convert.ToInt32(CharCategory.Latin1PunctuationOrSymbol), //ª
                                                Convert.ToInt32(CharCategory.Latin1PunctuationOrSymbol), //«
                                                Convert.ToInt32(CharCategory.Latin1PunctuationOrSymbol), //¬
                                                Convert.ToInt32(CharCategory.Latin1PunctuationOrSymbol), //SHY
                                                Convert.ToInt32(CharCategory.Latin1PunctuationOrSymbol), //®
                                                Convert.ToInt32(CharCategory.Latin1PunctuationOrSymbol), //¯
                                                Convert.ToInt32(CharCategory.Latin1PunctuationOrSymbol), //°
                                                Convert.ToInt32(CharCategory.Latin1PunctuationOrSymbol), //±
                                                Convert.ToInt32(CharCategory.Latin1PunctuationOrSymbol), //²
                                                Convert.ToInt32(CharCategory.Latin1PunctuationOrSymbol), //³
                                                Convert.ToInt32(CharCategory.Latin1PunctuationOrSymbol), //´
                                                Convert.ToInt32(CharCategory.Latin1PunctuationOrSymbol), //µ
                                                Convert.ToInt32(CharCategory.Latin1PunctuationOrSymbol), //¶
                                                Convert.ToInt32(CharCategory.Latin1PunctuationOrSymbol), //·
                                                Convert.ToInt32(CharCategory.Latin1PunctuationOrSymbol), //¸
                                                Convert.ToInt32(CharCategory.Latin1PunctuationOrSymbol), //¹
                                                Convert.ToInt32(CharCategory.Latin1PunctuationOrSymbol), //º
                                                Convert.ToInt32(CharCategory.Latin1PunctuationOrSymbol), //»
                                                Convert.ToInt32(CharCategory.Latin1PunctuationOrSymbol), //¼
                                                Convert.ToInt32(CharCategory.Latin1PunctuationOrSymbol), //½
                                                Convert.ToInt32(CharCategory.Latin1PunctuationOrSymbol), //¾
                                                Convert.ToInt32(CharCategory.Latin1PunctuationOrSymbol), //¿
                                                Convert.ToInt32(CharCategory.Latin1UppercaseLetter), //À
                                                Convert.ToInt32(CharCategory.Latin1UppercaseLetter), //Á
                                                Convert.ToInt32(CharCategory.Latin1UppercaseLetter), //Â
                                                Convert.ToInt32(CharCategory.Latin1UppercaseLetter), //Ã
                                                Convert.ToInt32(CharCategory.Latin1UppercaseLetter), //Ä
                                                Convert.ToInt32(CharCategory.Latin1UppercaseLetter), //Å
                                                Convert.ToInt32(CharCategory.Latin1UppercaseLetter), //Æ
                                                Convert.ToInt32(CharCategory.Latin1UppercaseLetter), //Ç
                                                Convert.ToInt32(CharCategory.Latin1UppercaseLetter), //È
                                                Convert.ToInt32(CharCategory.Latin1UppercaseLetter), //É
                                                Convert.ToInt32(CharCategory.Latin1UppercaseLetter), //Ê
                                                Convert.ToInt32(CharCategory.Latin1UppercaseLetter), //Ë
                                                Convert.ToInt32(CharCategory.Latin1UppercaseLetter), //Ì
                                                Convert.ToInt32(CharCategory.Latin1UppercaseLetter), //Í
                                                Convert.ToInt32(CharCategory.Latin1UppercaseLetter), //Î
                                                Convert.ToInt32(CharCategory.Latin1UppercaseLetter), //Ï
                                                Convert.ToInt32(CharCategory.Latin1UppercaseLetter), //Ð
                                                Convert.ToInt32(CharCategory.Latin1UppercaseLetter), //Ñ
                                                Convert.ToInt32(CharCategory.Latin1UppercaseLetter), //Ò
                                                Convert.ToInt32(CharCategory.Latin1UppercaseLetter), //Ó
                                                Convert.ToInt32(CharCategory.Latin1UppercaseLetter), //Ô
                                                Convert.ToInt32(CharCategory.Latin1UppercaseLetter), //Õ
                                                Convert.ToInt32(CharCategory.Latin1UppercaseLetter), //Ö
                                                Convert.ToInt32(CharCategory.Latin1PunctuationOrSymbol), //×
                                                Convert.ToInt32(CharCategory.Latin1UppercaseLetter), //Ø
                                                Convert.ToInt32(CharCategory.Latin1UppercaseLetter), //Ù
                                                Convert.ToInt32(CharCategory.Latin1UppercaseLetter), //Ú
                                                Convert.ToInt32(CharCategory.Latin1UppercaseLetter), //Û
                                                Convert.ToInt32(CharCategory.Latin1UppercaseLetter), //Ü
                                                Convert.ToInt32(CharCategory.Latin1UppercaseLetter), //Ý
                                                Convert.ToInt32(CharCategory.Latin1UppercaseLetter), //Þ
                                                Convert.ToInt32(CharCategory.Latin1LowercaseLetter), //ß
                                                Convert.ToInt32(CharCategory.Latin1LowercaseLetter), //à
                                                Convert.ToInt32(CharCategory.Latin1LowercaseLetter), //á
                                                Convert.ToInt32(CharCategory.Latin1LowercaseLetter), //â
                                                Convert.ToInt32(CharCategory.Latin1LowercaseLetter), //ã
                                                Convert.ToInt32(CharCategory.Latin1LowercaseLetter), //ä
                                                Convert.ToInt32(CharCategory.Latin1LowercaseLetter), //å
                                                Convert.ToInt32(CharCategory.Latin1LowercaseLetter), //æ
                                                Convert.ToInt32(CharCategory.Latin1LowercaseLetter), //ç
                                                Convert.ToInt32(CharCategory.Latin1LowercaseLetter), //è
                                                Convert.ToInt32(CharCategory.Latin1LowercaseLetter), //é
                                                Convert.ToInt32(CharCategory.Latin1LowercaseLetter), //ê
                                                Convert.ToInt32(CharCategory.Latin1LowercaseLetter), //ë
                                                Convert.ToInt32(CharCategory.Latin1LowercaseLetter), //ì
                                                Convert.ToInt32(CharCategory.Latin1LowercaseLetter), //í
                                                Convert.ToInt32(CharCategory.Latin1LowercaseLetter), //î
                                                Convert.ToInt32(CharCategory.Latin1LowercaseLetter), //ï
                                                Convert.ToInt32(CharCategory.Latin1LowercaseLetter), //ð
                                                Convert.ToInt32(CharCategory.Latin1LowercaseLetter), //ñ
                                                Convert.ToInt32(CharCategory.Latin1LowercaseLetter), //ò
                                                Convert.ToInt32(CharCategory.Latin1LowercaseLetter), //ó
                                                Convert.ToInt32(CharCategory.Latin1LowercaseLetter), //ô
                                                Convert.ToInt32(CharCategory.Latin1LowercaseLetter), //õ
                                                Convert.ToInt32(CharCategory.Latin1LowercaseLetter), //ö
                                                Convert.ToInt32(CharCategory.Latin1PunctuationOrSymbol), //÷
                                                Convert.ToInt32(CharCategory.Latin1LowercaseLetter), //ø
                                                Convert.ToInt32(CharCategory.Latin1LowercaseLetter), //ù
                                                Convert.ToInt32(CharCategory.Latin1LowercaseLetter), //ú
                                                Convert.ToInt32(CharCategory.Latin1LowercaseLetter), //û
                                                Convert.ToInt32(CharCategory.Latin1LowercaseLetter), //ü
                                                Convert.ToInt32(CharCategory.Latin1LowercaseLetter), //ý
                                                Convert.ToInt32(CharCategory.Latin1LowercaseLetter), //þ
                                                Convert.ToInt32(CharCategory.Latin1LowercaseLetter) //ÿ
                                                };

        }

        /// <summary>
        /// Returns true only when the looked-up value is exactly LowercaseLetter or
        /// UppercaseLetter, with no masking. In the table those two values sit only at A–Z (65–90)
        /// and a–z (97–122). For example, 'q' (113) gives true and '5' (53) gives
        /// DecimalDigitNumber and false. 'é' (233) is stored as Latin1LowercaseLetter, so it passes
        /// only if that enum value equals one of the two being compared.
        /// </summary>
        public static bool IsLetter(char ByChar) {
            // Rv receives either the table entry or the fallback Word and is then compared
            // directly.
            CharCategory Rv;
            
            // The table only covers 0 to 0xFF, so this check must come before the index. Without
            // it, a char such as 'Ā' (0x100, 256) would read past the end of the array. Every char
            // above 0xFF gets the single value Word, whatever its real Unicode class.
            if (ByChar > 0xff)
                Rv = CharCategory.Word;
            else
                Rv = (CharCategory)_CharCategorys[ByChar];
            
            // Exact equality means a stored value that combines these bits with others fails.
            // Word, used for every char above 0xFF, passes only if it equals one of these two
            // values.
            if (Rv == CharCategory.LowercaseLetter || Rv == CharCategory.UppercaseLetter)
                return true;
            else
                return false;
        }

        /// <summary>
        /// A looser letter test than IsLetter. It masks the looked-up value with
        /// CharCategory.Letter and passes when all of Letter's bits are present, so any category
        /// defined to contain those bits counts, whatever else it carries. Chars above 0xFF are
        /// judged by whether Word contains every Letter bit.
        /// </summary>
        public static bool IsUnicodeLetter(char ByChar) {
            // Rv starts as the raw category and is then overwritten with only the bits it shares
            // with Letter.
            CharCategory Rv;

            // Same range guard as in IsLetter; it keeps the index within 0..255 and sends
            // everything above to Word.
            if (ByChar > 0xff)
                Rv = CharCategory.Word;
            else
                Rv = (CharCategory)_CharCategorys[ByChar];

            // Clearing every bit outside Letter turns the question into "are all of Letter's bits
            // set?". Bits the entry carries beyond Letter cannot block a match.
            Rv = Rv & CharCategory.Letter;
            // The comparison needs all of Letter's bits, not just one. A value that shares only
            // part of Letter's bits leaves a masked result smaller than Letter and gives false.
            if (Rv == CharCategory.Letter)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Passes when the looked-up category contains every bit of CharCategory.Number. In the
        /// table, '0' to '9' (48 to 57) are stored as DecimalDigitNumber, so whether a digit passes
        /// depends on DecimalDigitNumber including all of Number's bits. '²', '³', '¹', '¼', '½'
        /// and '¾' are stored as Latin1PunctuationOrSymbol, so they are tested against that value
        /// instead.
        /// </summary>
        public static bool IsNumber(char ByChar) {
            // Rv holds the looked-up category first and the masked result after the AND.
            CharCategory Rv;

            // Chars above 0xFF do not index the table; they fall back to Word and pass only if
            // Word contains all Number bits.
            if (ByChar > 0xff)
                Rv = CharCategory.Word;
            else
                Rv = (CharCategory)_CharCategorys[ByChar];

            // Masking with Number and comparing with Number below is a subset test: every bit of
            // Number must be set in the entry.
            Rv = Rv & CharCategory.Number;
            // A value carrying only some of Number's bits fails here even if it overlaps Number.
            if (Rv == CharCategory.Number)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Exact match against ControlChars. In the table that value sits at 0 to 31 (for example
        /// tab, 9, and line feed, 10) and at DELETE, 127. The C1 range 128 to 159 is stored as
        /// Latin1ControlChars and so passes only if that value equals ControlChars.
        /// IsUnicodeControl is the masked variant for a broader check.
        /// </summary>
        public static bool IsControl(char ByChar) {
            // Rv is compared as read; this method applies no mask.
            CharCategory Rv;

            // Codes above 0xFF get Word and so pass only if Word equals ControlChars.
            if (ByChar > 0xff)
                Rv = CharCategory.Word;
            else
                Rv = (CharCategory)_CharCategorys[ByChar];

            // Equality, not a bit test: a category that merely contains the ControlChars bits
            // among others gives false.
            if (Rv == CharCategory.ControlChars)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Masked control test. The looked-up category passes when it carries every bit of
        /// CharCategory.Control. This lets several stored values, such as ControlChars at 0 to 31
        /// and 127 and Latin1ControlChars at 128 to 159, pass together if the enum defines them to
        /// include Control's bits.
        /// </summary>
        public static bool IsUnicodeControl(char ByChar) {
            // Rv is reused: it holds the lookup and then the bits it shares with Control.
            CharCategory Rv;

            // The guard keeps the lookup inside the 256-entry table; higher chars are judged by
            // Word.
            if (ByChar > 0xff)
                Rv = CharCategory.Word;
            else
                Rv = (CharCategory)_CharCategorys[ByChar];

            // Keeps only Control's bits, so the comparison below asks whether all of them are
            // present.
            Rv = Rv & CharCategory.Control;
            // True only if no bit of Control is missing from the stored value.
            if (Rv == CharCategory.Control)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Passes when the looked-up value contains every bit of PunctuationOrSymbol. Every ASCII
        /// punctuation and symbol character is stored as exactly that value, so '$' (36), '(' (40),
        /// '_' (95) and '~' (126) all give true. Entries from 160 up stored as
        /// Latin1PunctuationOrSymbol pass only if that value includes all of PunctuationOrSymbol's
        /// bits.
        /// </summary>
        public static bool IsSymbol(char ByChar) {
            // Rv holds the raw category, then the part of it that overlaps PunctuationOrSymbol.
            CharCategory Rv;

            // Above 0xFF the answer depends only on the bits of Word, not on the char itself.
            if (ByChar > 0xff)
                Rv = CharCategory.Word;
            else
                Rv = (CharCategory)_CharCategorys[ByChar];

            // A subset test: extra bits in the stored value are cleared here so that they cannot
            // affect the comparison.
            Rv = Rv & CharCategory.PunctuationOrSymbol;
            // Worked case: '$' at index 36 holds PunctuationOrSymbol, so the masked value equals
            // the mask and the method returns true.
            if (Rv == CharCategory.PunctuationOrSymbol)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Same masked pattern as IsSymbol but with CharCategory.Symbol as the mask. Which stored
        /// values pass depends on which of them include every bit of Symbol; the table itself
        /// stores ASCII punctuation and symbols all as PunctuationOrSymbol, with no separate
        /// symbol-only entries.
        /// </summary>
        public static bool IsUnicodeSymbol(char ByChar) {
            // Rv is overwritten by the masked result before the comparison.
            CharCategory Rv;

            // The same 0xFF range guard as the other predicates; Word stands in for all higher
            // chars.
            if (ByChar > 0xff)
                Rv = CharCategory.Word;
            else
                Rv = (CharCategory)_CharCategorys[ByChar];

            // Clearing non-Symbol bits reduces the check to whether all of Symbol's bits are set
            // in the entry.
            Rv = Rv & CharCategory.Symbol;
            // A partial overlap with Symbol gives false, because the masked value is then not
            // equal to Symbol.
            if (Rv == CharCategory.Symbol)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Generalizes the masked predicates to a list of categories supplied by the caller. The
        /// char passes if its looked-up category contains every bit of at least one listed entry.
        /// The result is OR across entries, so the order of the list only decides which match is
        /// found first, not the outcome. A null or empty array gives false for any char.
        /// </summary>
        public static bool ValidateCategory(char ByChar, CharCategory[] ByCheckCategorys) {
            // Rv holds the looked-up category and is never modified, so each listed category is
            // tested against the same value.
            CharCategory Rv;
            // The lookup runs before the argument check; that is harmless because it only reads
            // the table and the index stays within range either way.
            if (ByChar > 0xff)
                Rv = CharCategory.Word;
            else
                Rv = (CharCategory)_CharCategorys[ByChar];

            // An empty request matches nothing, so this returns false rather than true, for
            // example ValidateCategory('a', new CharCategory[0]) is false.
            if (ByCheckCategorys == null || ByCheckCategorys.Length == 0)
                return false;

            // The loop stops at the first category whose bits are all present; later entries are
            // not examined, and duplicates in the list change nothing.
            foreach (CharCategory TempCharCategory in ByCheckCategorys) {
                // Because the test is (Rv & c) == c, a listed category whose value is zero matches
                // every char, since Rv & 0 is 0. A listed value that includes bits Rv lacks cannot
                // match, even if it shares other bits.
                if ((Rv & TempCharCategory) == TempCharCategory)
                    return true;
            }

            // Reached only when the list was non-empty and no entry's bits were fully present in
            // Rv.
            return false;
        }

        /// <summary>
        /// Like ValidateCategory, but also accepts the char when it equals one of the listed
        /// UnicodeChar values. Categories are tried first, then explicit chars, and the first hit
        /// returns true. Either array may be null or empty on its own; only when both are missing
        /// does the method return false without testing. This lets a caller allow, for example, a
        /// letter category plus a few chosen symbols in one call.
        /// </summary>
        public static bool ValidateCategoryOrChars(char ByChar, CharCategory[] ByCheckCategorys, UnicodeChar[] ByCheckChars) {
            // Rv is needed only by the category loop; the explicit-char check compares the char
            // itself.
            CharCategory Rv;
            // Chars above 0xFF get Word for the category part but are still matched by value in
            // the explicit-char part, so a listed char such as one above 0xFF can still pass.
            if (ByChar > 0xff)
                Rv = CharCategory.Word;
            else
                Rv = (CharCategory)_CharCategorys[ByChar];

            // Both lists absent or empty means nothing could match, so this returns false straight
            // away.
            if ((ByCheckCategorys == null || ByCheckCategorys.Length == 0) && (ByCheckChars == null || ByCheckChars.Length == 0))
                return false;

            // Skipped when the category list is null or empty, so that a call with only explicit
            // chars still reaches the char loop below.
            if (ByCheckCategorys != null && ByCheckCategorys.Length != 0) {
                // Each category is tested with the same all-bits rule as ValidateCategory; a
                // zero-valued entry matches every char.
                foreach (CharCategory TempCharCategory in ByCheckCategorys) {
                    // A match here returns at once, so the explicit-char list is consulted only
                    // when no category fitted.
                    if ((Rv & TempCharCategory) == TempCharCategory)
                        return true;
                }
            }

            // The char is converted once to UnicodeChar here, outside the loop, so each listed
            // value is compared against the same converted value using UnicodeChar's == operator.
            UnicodeChar uc = (UnicodeChar)ByChar;
            // Guards the loop separately, because the early check above only ruled out both lists
            // being empty together.
            if (ByCheckChars != null && ByCheckChars.Length != 0) {
                // Scans the explicit chars in order; duplicates are harmless since the first equal
                // one returns.
                foreach (UnicodeChar TempUniCode in ByCheckChars) {
                    // Equality is by the converted value of the whole char, with no category or
                    // case folding, so 'a' does not match a listed 'A'.
                    if (uc == TempUniCode)
                        return true;
                }
            }

            // Reached when neither a category nor an explicit char matched, including the case
            // where only one of the two lists was supplied and it did not match.
            return false;
        }

    }
}
