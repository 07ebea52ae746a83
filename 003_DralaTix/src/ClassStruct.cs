/*
 * Defines the shared vocabulary of the DralaTix namespace: enums that name date and time patterns,
 * screen and text units, encodings, newlines and platforms, plus interfaces for editable and
 * nullable fields, display metrics and extendable objects, and delegates for extendable-property
 * change and validation. Most date enums hold their pattern text in an attribute on each member,
 * so the pattern is reachable only by reading that attribute through reflection, not from the
 * member name. Several enums carry EnumMemberInfo and TypeConverterPairDisplay attributes and name
 * their TypeConverter by a string, which is resolved at run time rather than checked by the
 * compiler. Several members share a numeric value with another member, so value-based lookups such
 * as ToString or a switch see only one name of each such set.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Text;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace DralaTix
{
    /// <summary>
    /// The converter is named by its full type name as a string, so renaming or moving that class
    /// breaks the link without a compile error. Every member repeats its pattern as both strings of
    /// EnumMemberInfo and asks for ValueAndWrappedDisplay pairing. Values run from 1 to 48 with no
    /// gaps.
    /// </summary>
    [TypeConverter("DralaTix.EnumDisplayConverter")]
    public enum DateTimeFormat
    {
        /// <summary>
        /// None is 0, so an unset field or default(DateTimeFormat) reads as None; its label is 未定義
        /// rather than a pattern.
        /// </summary>
        [EnumMemberInfo("未定義", "未定義", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        None = 0,

        /// <summary>
        /// The trailing digit picks the separators within a group: 1 uses "/", 2 uses "-" and 3
        /// drops them, as in "yyyy/MM/dd", "yyyy-MM-dd" and "yyyyMMdd". In a .NET custom format
        /// string, "/" and ":" stand for the culture's date and time separators, so they print as
        /// written only under a culture whose separators are those characters.
        /// </summary>
        [EnumMemberInfo("yyyy/MM/dd", "yyyy/MM/dd", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        yyyyMMdd1 = 1,

        [EnumMemberInfo("yyyy-MM-dd", "yyyy-MM-dd", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        yyyyMMdd2 = 2,

        [EnumMemberInfo("yyyyMMdd", "yyyyMMdd", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        yyyyMMdd3 = 3,

        [EnumMemberInfo("yyyy/MM", "yyyy/MM", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        yyyyMM1 = 4,

        [EnumMemberInfo("yyyy-MM", "yyyy-MM", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        yyyyMM2 = 5,

        [EnumMemberInfo("yyyyMM", "yyyyMM", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        yyyyMM3 = 6,

        [EnumMemberInfo("MM/dd", "MM/dd", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        MMdd1 = 7,

        [EnumMemberInfo("MM-dd", "MM-dd", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        MMdd2 = 8,

        [EnumMemberInfo("MMdd", "MMdd", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        MMdd3 = 9,

        [EnumMemberInfo("MM/dd/yyyy", "MM/dd/yyyy", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        MMddyyyy1 = 10,

        [EnumMemberInfo("MM-dd-yyyy", "MM-dd-yyyy", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        MMddyyyy2 = 11,

        [EnumMemberInfo("MMddyyyy", "MMddyyyy", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        MMddyyyy3 = 12,

        /// <summary>
        /// Groups with a time part have four variants: 3 keeps one space between date and time, and
        /// 4 drops that too. For the time 13:45:09, variant 3 writes " 134509" after the date's
        /// digits and variant 4 writes "134509" straight after them.
        /// </summary>
        [EnumMemberInfo("yyyy/MM/dd HH:mm:ss", "yyyy/MM/dd HH:mm:ss", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        yyyyMMddHHmmss1 = 13,

        [EnumMemberInfo("yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm:ss", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        yyyyMMddHHmmss2 = 14,

        [EnumMemberInfo("yyyyMMdd HHmmss", "yyyyMMdd HHmmss", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        yyyyMMddHHmmss3 = 15,

        [EnumMemberInfo("yyyyMMddHHmmss", "yyyyMMddHHmmss", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        yyyyMMddHHmmss4 = 16,

        [EnumMemberInfo("yyyy/MM/dd HH:mm", "yyyy/MM/dd HH:mm", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        yyyyMMddHHmm1 = 17,

        [EnumMemberInfo("yyyy-MM-dd HH:mm", "yyyy-MM-dd HH:mm", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        yyyyMMddHHmm2 = 18,

        [EnumMemberInfo("yyyyMMdd HHmm", "yyyyMMdd HHmm", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        yyyyMMddHHmm3 = 19,

        [EnumMemberInfo("yyyyMMddHHmm", "yyyyMMddHHmm", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        yyyyMMddHHmm4 = 20,

        [EnumMemberInfo("MM/dd HH:mm", "MM/dd HH:mm", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        MMddHHmm1 = 21,

        [EnumMemberInfo("MM-dd HH:mm", "MM-dd HH:mm", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        MMddHHmm2 = 22,

        [EnumMemberInfo("MMdd HHmm", "MMdd HHmm", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        MMddHHmm3 = 23,

        [EnumMemberInfo("MMddHHmm", "MMddHHmm", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        MMddHHmm4 = 24,

        [EnumMemberInfo("MM/dd HH:mm:ss", "MM/dd HH:mm:ss", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        MMddHHmmss1 = 25,

        [EnumMemberInfo("MM-dd HH:mm:ss", "MM-dd HH:mm:ss", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        MMddHHmmss2 = 26,

        [EnumMemberInfo("MMdd HHmmss", "MMdd HHmmss", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        MMddHHmmss3 = 27,

        [EnumMemberInfo("MMddHHmmss", "MMddHHmmss", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        MMddHHmmss4 = 28,

        [EnumMemberInfo("yyyy/MM/dd HH", "yyyy/MM/dd HH", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        yyyyMMddHH1 = 29,

        [EnumMemberInfo("yyyy-MM-dd HH", "yyyy-MM-dd HH", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        yyyyMMddHH2 = 30,

        [EnumMemberInfo("yyyyMMdd HH", "yyyyMMdd HH", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        yyyyMMddHH3 = 31,

        [EnumMemberInfo("yyyyMMddHH", "yyyyMMddHH", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        yyyyMMddHH4 = 32,

        [EnumMemberInfo("MM/dd/yyyy HH:mm:ss", "MM/dd/yyyy HH:mm:ss", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        MMddyyyyHHmmss1 = 33,

        [EnumMemberInfo("MM-dd-yyyy HH:mm:ss", "MM-dd-yyyy HH:mm:ss", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        MMddyyyyHHmmss2 = 34,

        [EnumMemberInfo("MMddyyyy HHmmss", "MMddyyyy HHmmss", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        MMddyyyyHHmmss3 = 35,

        [EnumMemberInfo("MMddyyyyHHmmss", "MMddyyyyHHmmss", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        MMddyyyyHHmmss4 = 36,

        /// <summary>
        /// From here the time comes first and the date after it, with the same digit scheme; 37 to
        /// 40 lead the date with the year and 41 to 44 with the month.
        /// </summary>
        [EnumMemberInfo("HH:mm:ss yyyy/MM/dd", "HH:mm:ss yyyy/MM/dd", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        HHmmssyyyyMMdd1 = 37,

        [EnumMemberInfo("HH:mm:ss yyyy-MM-dd", "HH:mm:ss yyyy-MM-dd", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        HHmmssyyyyMMdd2 = 38,

        [EnumMemberInfo("HHmmss yyyyMMdd", "HHmmss yyyyMMdd", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        HHmmssyyyyMMdd3 = 39,

        [EnumMemberInfo("HHmmssyyyyMMdd", "HHmmssyyyyMMdd", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        HHmmssyyyyMMdd4 = 40,

        [EnumMemberInfo("HH:mm:ss MM/dd/yyyy", "HH:mm:ss MM/dd/yyyy", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        HHmmssMMddyyyy1 = 41,

        [EnumMemberInfo("HH:mm:ss MM-dd-yyyy", "HH:mm:ss MM-dd-yyyy", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        HHmmssMMddyyyy2 = 42,

        [EnumMemberInfo("HHmmss MMddyyyy", "HHmmss MMddyyyy", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        HHmmssMMddyyyy3 = 43,

        [EnumMemberInfo("HHmmssMMddyyyy", "HHmmssMMddyyyy", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        HHmmssMMddyyyy4 = 44,

        /// <summary>
        /// Time-only groups have two variants, 1 with ":" and 2 without, so 13:45:09 becomes
        /// "13:45:09" or "134509".
        /// </summary>
        [EnumMemberInfo("HH:mm:ss", "HH:mm:ss", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        HHmmss1 = 45,

        [EnumMemberInfo("HHmmss", "HHmmss", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        HHmmss2 = 46,

        [EnumMemberInfo("HH:mm", "HH:mm", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        HHmm1 = 47,

        [EnumMemberInfo("HHmm", "HHmm", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        HHmm2 = 48,
    }
    /// <summary>
    /// Values are grouped in blocks: 1–14 for date and month, 20–46 for weekday and month-time,
    /// 50–55 for full timestamps and 70–71 for time only. The gaps leave room inside each block.
    /// </summary>
    public enum DateTimeFormatType
    {
        /// <summary>
        /// The numbers do not line up with DateTimeFormat's. Value 1 here is "yyyyMMdd" but
        /// "yyyy/MM/dd" there, and the suffixes here mean 1 no separator, 2 "/" and 3 "-".
        /// Converting between the two enums through int therefore changes the pattern.
        /// </summary>
        None = 0,

        /// <summary>
        /// C# resolves [DateTimeFormat(...)] to an attribute class, not to the DateTimeFormat enum
        /// above, because only a type derived from Attribute can be used there.
        /// </summary>
        [DateTimeFormat("yyyyMMdd")] YYYYMMDD1 = 1, // 西元年月日格式一
        [DateTimeFormat("yyyy/MM/dd")] YYYYMMDD2 = 2, // 西元年月日格式二
        [DateTimeFormat("yyyy-MM-dd")] YYYYMMDD3 = 3, // 西元年月日格式三

        [DateTimeFormat("MMdd")] MMDD1 = 4,  // 月日格式一
        [DateTimeFormat("MM/dd")] MMDD2 = 5, // 月日格式二
        [DateTimeFormat("MM-dd")] MMDD3 = 6, // 月日格式三

        [DateTimeFormat("yyyyMM")] YYYYMM1 = 7,   // 西元年月格式一
        [DateTimeFormat("yyyy/MM")] YYYYMM2 = 8,  // 西元年月格式二
        [DateTimeFormat("yyyy-MM")] YYYYMM3 = 9,  // 西元年月格式三

        /// <summary>
        /// The app's date forms, each written in the order its name gives: West is the Gregorian
        /// year, Japanese_YMD the Japanese short date, and the Chinese forms carry 月 and 日.
        /// </summary>
        [DateTimeFormat("yyyy/MM/dd")] WestDate = 10, // 西元年月日
        /// <summary>
        /// Japanese_YMD, WestDate and YYYYMMDD2 all hold "yyyy/MM/dd", so a lookup by pattern
        /// string cannot tell them apart; only their values differ.
        /// </summary>
        [DateTimeFormat("yyyy/MM/dd")] Japanese_YMD = 11, // 日式年月日
        /// <summary>
        /// MonthAndYear puts the month first ("MM/yyyy"), the reverse of YYYYMM2's "yyyy/MM".
        /// MonthDay repeats MMDD2's "MM/dd" under value 13.
        /// </summary>
        [DateTimeFormat("MM/yyyy")] MonthAndYear = 12, // 月年
        [DateTimeFormat("MM/dd")] MonthDay = 13, // 月日
        [DateTimeFormat("MM月dd日")] ChineseMonth_Day = 14, // 中文月日

        /// <summary>
        /// Values 20 to 25 hold the same patterns as 1 to 6, so nothing in the pattern itself
        /// writes a weekday; any difference in output has to come from code that checks the member.
        /// The names are kept as they stand, YYYYMMDDWs1 beside YYYYMMDDSWs2, so search for each
        /// exact spelling.
        /// </summary>
        [DateTimeFormat("yyyyMMdd")] YYYYMMDDWs1 = 20, // 西元年月日星期格式一
        [DateTimeFormat("yyyy/MM/dd")] YYYYMMDDSWs2 = 21, // 西元年月日星期格式二
        [DateTimeFormat("yyyy-MM-dd")] YYYYMMDDSWs3 = 22, // 西元年月日星期格式三

        [DateTimeFormat("MMdd")] MMDDWs1 = 23, // 月日星期格式一
        [DateTimeFormat("MM/dd")] MMDDWs2 = 24, // 月日星期格式二
        [DateTimeFormat("MM-dd")] MMDDWs3 = 25, // 月日星期格式三

        /// <summary>
        /// Values 26 to 31 repeat 20 to 25 one for one: YYYYMMDDWf1 (26) and YYYYMMDDWs1 (20) both
        /// hold "yyyyMMdd", and the Chinese comments of the two runs are identical.
        /// </summary>
        [DateTimeFormat("yyyyMMdd")] YYYYMMDDWf1 = 26, // 西元年月日星期格式一
        [DateTimeFormat("yyyy/MM/dd")] YYYYMMDDSWf2 = 27, // 西元年月日星期格式二
        [DateTimeFormat("yyyy-MM-dd")] YYYYMMDDSWf3 = 28, // 西元年月日星期格式三

        [DateTimeFormat("MMdd")] MMDDWf1 = 29, // 月日星期格式一
        [DateTimeFormat("MM/dd")] MMDDWf2 = 30, // 月日星期格式二
        [DateTimeFormat("MM-dd")] MMDDWf3 = 31, // 月日星期格式三

        /// <summary>
        /// MMddHHmm1 shares its name and its "MM/dd HH:mm" pattern with DateTimeFormat.MMddHHmm1,
        /// but the value is 32 here and 21 there. A stored number means this member only when it is
        /// read as DateTimeFormatType.
        /// </summary>
        [DateTimeFormat("MM/dd HH:mm")] MMddHHmm1 = 32,  // 月日時分格式一

        /// <summary>
        /// Date with the units 年, 月 and 日 (c), the Val forms led by the era name, and a weekday
        /// that Format appends: "(五)" after the ddc forms, "(星期五)" after the dd forms. The yy and
        /// yyy forms write the Taiwan-calendar year of the date: 2024 gives 113.
        /// </summary>
        [TaiwanCalendarDateTimeFormat("yy年MM月dd日")] yycMMcddc = 33,
        /// <summary>
        /// Under .NET's rules for custom format strings, 民國, 年, 月 and 日 are not specifiers and pass
        /// through as text. "yy" writes the year's last two digits and "yyy" at least three, so a
        /// year value of 113 prints as 13 and 113 respectively.
        /// </summary>
        [TaiwanCalendarDateTimeFormat("民國yy年MM月dd日")] yyValcMMcddc = 34,
        [TaiwanCalendarDateTimeFormat("yyy年MM月dd日")] yyycMMcddc = 35,
        [TaiwanCalendarDateTimeFormat("民國yyy年MM月dd日")] yyyValcMMcddc = 36,
        /// <summary>
        /// Values 37, 38, 43 and 44 use the plain DateTimeFormat attribute with a four-digit
        /// "yyyy", while the other members from 33 to 42 use TaiwanCalendarDateTimeFormat. Code
        /// that treats the two groups differently must check the attribute type, because the enum
        /// values give no sign of it.
        /// </summary>
        [DateTimeFormat("yyyy年MM月dd日")] yyyycMMcddc = 37,
        [DateTimeFormat("西元yyyy年MM月dd日")] yyyyValcMMcddc = 38,
        /// <summary>
        /// Values 39 to 44 repeat 33 to 38 in the same order without the final 日, so each pair
        /// differs by 6: yycMMcddc is 33 and yycMMcdd is 39.
        /// </summary>
        [TaiwanCalendarDateTimeFormat("yy年MM月dd")] yycMMcdd = 39,
        [TaiwanCalendarDateTimeFormat("民國yy年MM月dd")] yyValcMMcdd = 40,
        [TaiwanCalendarDateTimeFormat("yyy年MM月dd")] yyycMMcdd = 41,
        [TaiwanCalendarDateTimeFormat("民國yyy年MM月dd")] yyyValcMMcdd = 42,
        [DateTimeFormat("yyyy年MM月dd")] yyyycMMcdd = 43,
        [DateTimeFormat("西元yyyy年MM月dd")] yyyyValcMMcdd = 44,

        /// <summary>
        /// Month and day with the short weekday that Format appends: "05/17(五)".
        /// </summary>
        [DateTimeFormat("MM/dd")] MonthDateWeek = 45, // 月日星期
        /// <summary>
        /// Chinese_MDHM extends ChineseMonth_Day's "MM月dd日" (14) with " HH:mm".
        /// </summary>
        [DateTimeFormat("MM月dd日 HH:mm")] Chinese_MDHM = 46, // 中文月日時分

        /// <summary>
        /// Values 50 to 52 line up with TaiwanCalendarDateTimeFormatType's 50 to 52: same numbers
        /// and the same separator for each suffix, with "yyyy" here against "yyy" there. Values 1
        /// to 3 match the same way, but from 4 upward the two enums diverge.
        /// </summary>
        [DateTimeFormat("yyyyMMddHHmmss")] YYYYMMDDHH24MISS1 = 50, // 西元年月日時分秒格式一
        [DateTimeFormat("yyyy/MM/dd HH:mm:ss")] YYYYMMDDHH24MISS2 = 51, // 西元年月日時分秒格式二
        [DateTimeFormat("yyyy-MM-dd HH:mm:ss")] YYYYMMDDHH24MISS3 = 52, // 西元年月日時分秒格式三
        [DateTimeFormat("yyyyMMddHHmm")] YyyyMMddHHmm = 53, // 西元年月日時分
        [DateTimeFormat("MM/dd/yyyy HH:mm")] TW_MMddYYYYHHmm = 54, // 月日西元年時分
        [DateTimeFormat("MM/dd/yyyy HH:mm:ss")] TW_MMddYYYYHHmmss = 55, // 月日西元年時分秒

        /// <summary>
        /// In .NET format strings "HH" is the 24-hour clock, so five past two in the afternoon
        /// prints as "1405" under HH24MI1 and "14:05" under HH24MI2.
        /// </summary>
        [DateTimeFormat("HHmm")] HH24MI1 = 70, // 時分格式一
        [DateTimeFormat("HH:mm")] HH24MI2 = 71, // 時分格式二
    }

    /// <summary>
    /// This TypeConverter string and LengthCountMode's name the NorreDor namespace, while
    /// DateTimeFormat and NewlineStandard name DralaTix; each string is resolved on its own at run
    /// time. NowDateTime is 0, which makes it the value of an unset field.
    /// </summary>
    [TypeConverter("NorreDor.EnumDisplayConverter")]
    public enum DateTimeMessingPartInstead
    {
        [EnumMemberInfo("目前日期時間", "目前日期時間")]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        NowDateTime = 0,
        [EnumMemberInfo("預設值", "預設值")]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        Default = 1,
    }

    /// <summary>
    /// Explicit and Relative can be set together, giving 3. Default and PlatformPriority are both
    /// 0, so HasFlag of either is true for every value; test for them with == instead. ToString of
    /// 0 prints only one of the two names.
    /// </summary>
    [Flags]
    public enum DeviceIndependentPixelMode
    {
        Default = 0,
        Explicit = 1,
        Relative = 1 << 1,
        /// <summary>
        /// The platform's own device-independent unit takes priority: no rescaling of ours.
        /// </summary>
        PlatformPriority = Default,
    }

    /// <summary>
    /// ScaleIndependentPixels equals Sp (2), so a switch cannot list both as case labels,
    /// Enum.Parse of either name gives 2, and ToString of 2 prints one name only. Px is 0, so an
    /// unset unit is pixels.
    /// </summary>
    public enum DimensionMetricsUnit
    {
        Px = 0,
        Dp = 1,
        Sp = 2,
        /// <summary>
        /// The long name of Sp: the same unit, so it converts as Sp does.
        /// </summary>
        ScaleIndependentPixels = Sp,
        Mm = 3,
        In = 4,
        Pt = 5,
        Em = 6,
        Rem = 7,
    }

    /// <summary>
    /// The values do not follow the shape: 16x10 (1.6) is 3, 16x9 (about 1.78) is 2 and 5x4 (1.25)
    /// is 6. Comparing values with &lt; or &gt; therefore says nothing about width against height.
    /// </summary>
    public enum DisplayAspectRatio
    {
        None = 0,
        Ratio4x3 = 1,
        Ratio16x9 = 2,
        Ratio16x10 = 3,
        Ratio21x9 = 4,
        Ratio5x3 = 5,
        Ratio5x4 = 6,
        Similar16x9 = 100,
        Similar17x10 = 101,
        /// <summary>
        /// Unkown (1024, spelled as it stands) is not the default; an unset field reads None (0).
        /// </summary>
        Unkown = 1024,
    }

    public enum EditableFieldVersion
    {
        Original = 0,
        Current = 1,
    }

    /// <summary>
    /// Default is 1 here, not 0, so default(EncodingFormat) is None. Per the labels, None stands
    /// for the file's own encoding or else the system default, and Default for the system's ANSI
    /// encoding.
    /// </summary>
    public enum EncodingFormat
    {
        /// <summary>
        /// EditorBrowsable(Never) hides None from IntelliSense in other assemblies, and
        /// Browsable(false) hides it from tools that read that attribute. Neither stops code from
        /// using the value, and Undefine below is marked the same way.
        /// </summary>
        [EnumMemberInfo("檔案本身的編碼或作業系統預設編碼", "None")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        None = 0,
        [EnumMemberInfo("作業系統預設方式編碼", "ANSI")]
        Default = 1,
        [EnumMemberInfo("Unicdoe 編碼", "Unicdoe")]
        Unicode = 2,
        [EnumMemberInfo("Unicode Big Endian 編碼", "Big Endian Unicode")]
        BigEndianUnicode = 3,
        [EnumMemberInfo("UTF-8 編碼", "UTF-8")]
        UTF8 = 4,
        [EnumMemberInfo("未定義", "Undefine")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        Undefine = 5,
    }

    /// <summary>
    /// Because this delegate is declared in DralaTix, code inside the namespace finds it before any
    /// imported ErrorEventHandler. A file outside the namespace that imports both DralaTix and
    /// System.IO must qualify the name.
    /// </summary>
    public delegate void ErrorEventHandler(object sender, ErrorEventArgs e);

    /// <summary>
    /// The generic delegate below shares this name, and C# tells the two apart by type-parameter
    /// count. A method group converts to either one only if its signature fits. The two validate
    /// delegates follow the same pattern.
    /// </summary>
    public delegate bool ExtendablePropertyPropertyChangedDelegate(IExtendableObject ByExtendableObject,
                                                                   object ByOldValue, object ByNewValue);

    public delegate bool
        ExtendablePropertyPropertyChangedDelegate<TProperty>(IExtendableObject ByExtendableObject, TProperty ByOldValue,
                                                             TProperty ByNewValue);

    public delegate bool ExtendablePropertyValidateValueDelegate(IExtendableObject ByExtendableObject, object ByValue);

    public delegate bool ExtendablePropertyValidateValueDelegate<TProperty>(IExtendableObject ByExtendableObject,
                                                                            TProperty ByValue);

    /// <summary>
    /// There is one getter for each SizeQualifier member except None, under the same names. The
    /// interface offers no lookup by SizeQualifier value, so a caller holding one must switch on
    /// it.
    /// </summary>
    public interface IDimensionQualifier<TSize>
    {
        TSize Micro { get; }
        TSize Tiny { get; }
        TSize Mini { get; }
        TSize Small { get; }
        TSize Normal { get; }
        TSize Medium { get; }
        TSize Large { get; }
        TSize XLarge { get; }
        TSize XxLarge { get; }
        TSize XxxLarge { get; }
        TSize Huge { get; }
    }

    /// <summary>
    /// The interface has only getters and no event, so nothing here tells a holder that values such
    /// as Landscape, WidthPixels or WidthDp have changed; they must be read again.
    /// </summary>
    public interface IDisplay
    {
        int Precision { get; }
        int Ppi { get; }
        int WidthPixels { get; }
        int HeightPixels { get; }
        double Density { get; }
        int DensityDpi { get; }
        double ScaledDensity { get; }
        double HorizontalDpi { get; }
        double VerticalDpi { get; }
        bool Landscape { get; }
        int WidthDp { get; }
        int HeightDp { get; }
        int StatusBarHeightPixel { get; }
        int StandardWidthDp { get; }
        int StandardHeightDp { get; }
        int StatusBarHeightDp { get; }
        double RealDensity { get; }
        DisplayAspectRatio AspectRatio { get; }
        double WidthAspectRatio { get; }
        double HeightAspectRatio { get; }
        double WidthDpScale { get; }
        double HeightDpScale { get; }
    }

    /// <summary>
    /// These methods share their names with System.ComponentModel.IEditableObject, but this is a
    /// separate interface. An implementer is not an IEditableObject, and data binding that looks
    /// for that interface does not see it unless it is implemented as well.
    /// </summary>
    public interface IEditable
    {
        void BeginEdit();
        void CancelEdit();
        void EndEdit();
        bool HasChanged { get; }
        bool IsEditing { get; }
    }

    /// <summary>
    /// Both the OriginValue property and GetOriginValue are declared, and both return object, so
    /// value types come back boxed and the caller must cast.
    /// </summary>
    public interface IEditableField : IEditable
    {
        object OriginValue { get; }
        object GetEditingValue();

        object GetOriginValue();
    }

    /// <summary>
    /// This generic interface derives from INullableField&lt;T&gt;, not from IEditableField or
    /// IEditable. It has no BeginEdit, CancelEdit or EndEdit and cannot be used where
    /// IEditableField is expected.
    /// </summary>
    public interface IEditableField<T> : INullableField<T>
    {
        T OriginValue { get; }
    }

    public interface IEnvironment
    {
        string Identifier { get; }
        string[] IPAddress { get; }

        void Exit();
    }

    /// <summary>
    /// PropertyChangedEventArgs carries only a property name, so a handler of ExtendPropertyChanged
    /// must call GetExtendPropertyValue to see the new value.
    /// </summary>
    public interface IExtendableObject
    {
        void SetExtendPropertyValue(ExtendableProperty ByExtendableProperty, object ByValue);
        object GetExtendPropertyValue(ExtendableProperty ByExtendableProperty);

        bool HasExtendProperty(ExtendableProperty ByExtendableProperty);
        event PropertyChangedEventHandler ExtendPropertyChanged;
    }

    public interface IFieldable
    {
        Type FieldType { get; }
    }

    public interface INullableField
    {
        bool HasValue { get; }
    }

    /// <summary>
    /// HasValue sits in the non-generic base, so code that knows only that a field is nullable can
    /// test it without knowing T; Value can also be set.
    /// </summary>
    public interface INullableField<T> : INullableField
    {
        T Value { get; set; }
        T ValueOrDefault { get; }
        T GetValueOrDefault(T ByDefaultValue);
    }

    public interface IPlatform
    {
        RuntimePlatformType PlatformType { get; }
    }

    public interface ISequenceFactory
    {
        long Increment { get; }
        long Current { get; }
        long Next();
        void Reset();
    }

    /// <summary>
    /// Default and TranditionalChinese are both 0, so ToString and Enum.GetName of 0 give one name
    /// only, and a switch can hold only one of them. No member has the value 2.
    /// </summary>
    public enum Language
    {
        [EnumMemberInfo("預設 (繁體中文)", "Default", Language.Default)]
        Default = 0,
        [EnumMemberInfo("英文 (English)", "English", Language.English)]
        English = 1,
        [EnumMemberInfo("繁體中文 (繁體中文)", "TranditionalChinese", Language.Default)]
        TranditionalChinese = 0,
        [EnumMemberInfo("簡體中文 (简体中文)", "SimplifiedChinese", Language.SimplifiedChinese)]
        SimplifiedChinese = 3,
        [EnumMemberInfo("日文 (日本語)", "Japanese", Language.Japanese)]
        Japanese = 4,
    }

    /// <summary>
    /// Chars counts characters and Bytes counts bytes. Under UTF-8, for example, "中文" is 2
    /// characters but 6 bytes, so the same limit cuts differently in the two modes.
    /// </summary>
    [TypeConverter("NorreDor.EnumDisplayConverter")]
    public enum LengthCountMode
    {
        [EnumMemberInfo("根據每一個字元做計算", "字元", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        Chars = 0,
        [EnumMemberInfo("根據每一個位元組做計算", "位元組", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        Bytes = 1,
    }

    /// <summary>
    /// Per the labels, Windows is CR LF ("\r\n"), Macintosh CR ("\r") and Unix LF ("\n"). None is 0
    /// and hidden from IntelliSense.
    /// </summary>
    [TypeConverter("DralaTix.EnumDisplayConverter")]
    public enum NewlineStandard
    {
        [EnumMemberInfo("None", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        None = 0,
        [EnumMemberInfo("CR LF", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        Windows = 1,
        [EnumMemberInfo("CR", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        Macintosh = 2,
        [EnumMemberInfo("LF", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        Unix = 3,
        /// <summary>
        /// LS is U+2028 and PS is U+2029, the Unicode line and paragraph separators, each a single
        /// character.
        /// </summary>
        [EnumMemberInfo("LS", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        UnicodeLineSeparator = 4,
        [EnumMemberInfo("PS", Language.Default)]
        [TypeConverterPairDisplay(PairDisplayMode.ValueAndWrappedDisplay)]
        UnicodeParagraphSeparator = 5,
    }

    /// <summary>
    ///     <see href="https://www.countingin.com/numbers" />
    /// </summary>
    public enum NumberSystem
    {
        /// <summary>
        ///     0 - 1
        /// </summary>
        Binary = 0,

        /// <summary>
        ///     0 - 2
        /// </summary>
        Ternary = 1,

        /// <summary>
        ///     0 - 3
        /// </summary>
        Quaternary = 2,

        /// <summary>
        ///     0 - 4
        /// </summary>
        Quinary = 3,

        /// <summary>
        ///     0 - 5
        /// </summary>
        Senary = 4,

        /// <summary>
        ///     0 - 6
        /// </summary>
        Septenary = 5,

        /// <summary>
        ///     0 - 7
        /// </summary>
        Octonary = 6,

        /// <summary>
        ///     0 - 8
        /// </summary>
        Nonary = 9,

        /// <summary>
        ///     0 - 9
        /// </summary>
        Decimal = 10,

        /// <summary>
        ///     0 - 10
        /// </summary>
        Undenary = 11,

        /// <summary>
        /// Binary through Octonary take the values 0 to 6 rather than their digit counts, and 7 and
        /// 8 are unused. From Nonary to Hexadecimal the values 9, 10, 11, 12 and 16 match the
        /// bases, so (int)Decimal is 10 but (int)Binary is 0. A value can serve as a radix only
        /// within that run.
        /// </summary>
        Duodenary = 12,

        Hexadecimal = 16,

        TwoDecimal = 20,

        ThreeDecimalQuinary = 35,

        SixDecimal = 60
    }

    /// <summary>
    /// None is 0, the default. The layout gives no offset or bit that turns an operator into its
    /// opposite, so negation needs an explicit mapping, such as LessThan (2) to GreaterThanEquals
    /// (6).
    /// </summary>
    public enum Operator
    {
        None = 0,
        Equals = 1,
        LessThan = 2,
        GreaterThan = 3,
        Unequals = 4,
        LessThanEquals = 5,
        GreaterThanEquals = 6,
    }

    /// <summary>
    /// Per the labels, a member Windows with value 1 reads "1-Windows" under ValueDashDisplay,
    /// "1(Windows)" under ValueAndWrappedDisplay and "(Windows)1" under WrappedDisplayAndValue;
    /// keys and values of a dictionary pair follow the same shapes. Every TypeConverterPairDisplay
    /// in this file asks for ValueAndWrappedDisplay.
    /// </summary>
    public enum PairDisplayMode
    {
        [EnumMemberInfo("列舉成員/值中的[列舉值] 或 索引鍵/值組中的[索引值]", "Value")]
        Value = 0,
        [EnumMemberInfo("列舉成員/值中的[列舉成員] 或 索引鍵/值組中的[索引鍵]", "Display")]
        Display = 1,
        [EnumMemberInfo("[列舉值-列舉成員] 或 [索引值-索引鍵]", "ValueDashDisplay")]
        ValueDashDisplay = 2,
        [EnumMemberInfo("[列舉成員-列舉值] 或 [索引鍵-索引值]", "DisplayDashValue")]
        DisplayDashValue = 3,
        [EnumMemberInfo("[列舉值(列舉成員)] 或 [索引值(索引鍵)]", "ValueAndWrappedDisplay")]
        ValueAndWrappedDisplay = 4,
        [EnumMemberInfo("[列舉成員(列舉值)] 或 [索引鍵(索引值)]", "DisplayAndWrappedValue")]
        DisplayAndWrappedValue = 5,
        [EnumMemberInfo("[(列舉成員)列舉值] 或 [(索引鍵)索引值]", "WrappedDisplayAndValue")]
        WrappedDisplayAndValue = 6,
        [EnumMemberInfo("[(列舉值)列舉成員] 或 [(索引值)索引鍵]", "WrappedValueAndDisplay")]
        WrappedValueAndDisplay = 7,
    }

    /// <summary>
    /// Each member's value equals the number in its name, from 0 to 100, so (double)Rate25 / 100 is
    /// 0.25. C# allows (PercentRate)150, which names no member; Enum.IsDefined tells such values
    /// apart.
    /// </summary>
    public enum PercentRate
    {
        Rate0 = 0,
        Rate1 = 1,
        Rate2 = 2,
        Rate3 = 3,
        Rate4 = 4,
        Rate5 = 5,
        Rate6 = 6,
        Rate7 = 7,
        Rate8 = 8,
        Rate9 = 9,
        Rate10 = 10,
        Rate11 = 11,
        Rate12 = 12,
        Rate13 = 13,
        Rate14 = 14,
        Rate15 = 15,
        Rate16 = 16,
        Rate17 = 17,
        Rate18 = 18,
        Rate19 = 19,
        Rate20 = 20,
        Rate21 = 21,
        Rate22 = 22,
        Rate23 = 23,
        Rate24 = 24,
        Rate25 = 25,
        Rate26 = 26,
        Rate27 = 27,
        Rate28 = 28,
        Rate29 = 29,
        Rate30 = 30,
        Rate31 = 31,
        Rate32 = 32,
        Rate33 = 33,
        Rate34 = 34,
        Rate35 = 35,
        Rate36 = 36,
        Rate37 = 37,
        Rate38 = 38,
        Rate39 = 39,
        Rate40 = 40,
        Rate41 = 41,
        Rate42 = 42,
        Rate43 = 43,
        Rate44 = 44,
        Rate45 = 45,
        Rate46 = 46,
        Rate47 = 47,
        Rate48 = 48,
        Rate49 = 49,
        Rate50 = 50,
        Rate51 = 51,
        Rate52 = 52,
        Rate53 = 53,
        Rate54 = 54,
        Rate55 = 55,
        Rate56 = 56,
        Rate57 = 57,
        Rate58 = 58,
        Rate59 = 59,
        Rate60 = 60,
        Rate61 = 61,
        Rate62 = 62,
        Rate63 = 63,
        Rate64 = 64,
        Rate65 = 65,
        Rate66 = 66,
        Rate67 = 67,
        Rate68 = 68,
        Rate69 = 69,
        Rate70 = 70,
        Rate71 = 71,
        Rate72 = 72,
        Rate73 = 73,
        Rate74 = 74,
        Rate75 = 75,
        Rate76 = 76,
        Rate77 = 77,
        Rate78 = 78,
        Rate79 = 79,
        Rate80 = 80,
        Rate81 = 81,
        Rate82 = 82,
        Rate83 = 83,
        Rate84 = 84,
        Rate85 = 85,
        Rate86 = 86,
        Rate87 = 87,
        Rate88 = 88,
        Rate89 = 89,
        Rate90 = 90,
        Rate91 = 91,
        Rate92 = 92,
        Rate93 = 93,
        Rate94 = 94,
        Rate95 = 95,
        Rate96 = 96,
        Rate97 = 97,
        Rate98 = 98,
        Rate99 = 99,
        Rate100 = 100,
    }

    /// <summary>
    /// The values are signed and ordered from Min (-2) to Max (2) with Default (0) in the middle,
    /// so &lt; and &gt; compare priorities directly and an unset field is Default.
    /// </summary>
    public enum Priority
    {
        Min = -2,
        Low = -1,
        Default = 0,
        High = 1,
        Max = 2,
    }

    /// <summary>
    /// From Develop on, the values step by 10, leaving room between the phases. Custom &lt; Develop
    /// &lt; Alpha &lt; Beta &lt; Production holds, and an unset phase is Custom.
    /// </summary>
    public enum RunPhase
    {
        Custom = 0,
        Develop = 1,
        Alpha = 11,
        Beta = 21,
        Production = 31,
    }

    public enum RuntimePlatformIdiom
    {
        Unknown = 0,
        Phone = 1,
        Tablet = 2,
        Desktop = 3,
        TV = 4,
        Watch = 5,
    }

    /// <summary>
    /// Unknown, UNKNOWN and None are all 0, and Linux and GTK are both 6. ToString of 0 or 6 prints
    /// one name from its set, and a switch can list only one name per value. Enum.Parse is
    /// case-sensitive unless asked otherwise, but "Unknown" and "UNKNOWN" both give 0.
    /// </summary>
    public enum RuntimePlatformType
    {
        Unknown = 0,
        Windows = 1,

        UWP = 2,
        Android = 3,

        MacOS = 4,

        iOS = 5,

        Linux = 6,

        GTK = 6,

        Tizen = 7,

        WPF = 8,

        watchOS = 9,

        /// <summary>
        /// The app's names for Unknown: a platform name that matches no member.
        /// </summary>
        UNKNOWN = Unknown,
        None = Unknown
    }

    /// <summary>
    /// Forms is 6 (Relative | NoScale) and ScaleDictionary is 2, the same as Relative.
    /// HasFlag(Relative) is true for both, and ScaleDictionary cannot be told apart from Relative.
    /// A test for Forms needs (mode &amp; Forms) == Forms, since Relative alone shares a bit with
    /// it.
    /// </summary>
    [Flags]
    public enum ScaleIndependentPixelMode
    {
        Default = 0,
        Explicit = 1,
        Relative = 1 << 1,
        /// <summary>
        /// NoScale is 4 and Small is 8, so Relative | Small is 10 and Forms | Small is 14. Each
        /// combination is a legal value even though no member names it.
        /// </summary>
        NoScale = 1 << 2,
        /// <summary>
        /// Small follows the screen width like Relative, but only where the screen is narrower
        /// than the standard width: text shrinks on a small screen and never grows on a wide one.
        /// </summary>
        Small = 1 << 3,
        /// <summary>
        /// Forms sizes are device-independent already, so no dpi step: the size follows the screen
        /// width and leaves the user's font scale out, as Displays.GetScaleSize does by default.
        /// </summary>
        Forms = Relative | NoScale,
        /// <summary>
        /// A drawn size that sits behind text: it follows the screen width in the floored steps
        /// that Relative takes and keeps the user's font scale, so it grows with the text.
        /// </summary>
        ScaleDictionary = Relative,
    }

    public enum Sex
    {
        Undefined = 0,
        Male = 1,
        Female = 2,
    }

    public enum SizeQualifier
    {
        None = 0,
        Micro = 1,
        /// <summary>
        /// Tiny is 3 and Mini is 2, so sorting by value puts Mini before Tiny even though Tiny is
        /// declared first. Every other member from Micro to Huge counts up by one.
        /// </summary>
        Tiny = 3,
        Mini = 2,
        Small = 4,
        Normal = 5,
        Medium = 6,
        Large = 7,
        XLarge = 8,
        XxLarge = 9,
        XxxLarge = 10,
        Huge = 11,
    }

    /// <summary>
    /// Char and Encoding have the same values as LengthCountMode's Chars and Bytes (0 and 1). They
    /// are separate types, so one converts to the other only through an explicit cast.
    /// </summary>
    public enum StringLengthCalculateMode
    {
        Char = 0,
        Encoding = 1,
    }

    /// <summary>
    /// Every pattern writes the year as "yyy" or "yy" under the plain DateTimeFormat attribute;
    /// which calendar supplies that year is left to the code that reads it. Values 13 to 49 are
    /// unused.
    /// </summary>
    public enum TaiwanCalendarDateTimeFormatType
    {
        None = 0,

        [DateTimeFormat("yyyMMdd")] yyyMMDD1 = 1, // 中華民國年月日格式一
        [DateTimeFormat("yyy/MM/dd")] yyyMMDD2 = 2, // 中華民國年月日格式二
        [DateTimeFormat("yyy-MM-dd")] yyyMMDD3 = 3, // 中華民國年月日格式三

        [DateTimeFormat("yyyMM")] yyyMM1 = 4,  // 中華民國年月格式一
        [DateTimeFormat("yyy/MM")] yyyMM2 = 5, // 中華民國年月格式二
        [DateTimeFormat("yyy-MM")] yyyMM3 = 6, // 中華民國年月格式三

        /// <summary>
        /// Values 7 to 12 repeat the patterns of 1 to 6 with "yy" in place of "yyy", in the same
        /// separator order: none, "/" and "-".
        /// </summary>
        [DateTimeFormat("yyMMdd")] yyMMDD1 = 7,  // 中華民國年月日格式一
        [DateTimeFormat("yy/MM/dd")] yyMMDD2 = 8, // 中華民國年月日格式二
        [DateTimeFormat("yy-MM-dd")] yyMMDD3 = 9, // 中華民國年月日格式三

        [DateTimeFormat("yyMM")] yyMM1 = 10,  // 中華民國年月格式一
        [DateTimeFormat("yy/MM")] yyMM2 = 11, // 中華民國年月格式二
        [DateTimeFormat("yy-MM")] yyMM3 = 12, // 中華民國年月格式三

        [DateTimeFormat("yyyMMddHHmmss")] yyyMMDDHH24MISS1 = 50, // 中華民國年月日時分秒格式一
        [DateTimeFormat("yyy/MM/dd HH:mm:ss")] yyyMMDDHH24MISS2 = 51, // 中華民國年月日時分秒格式二
        [DateTimeFormat("yyy-MM-dd HH:mm:ss")] yyyMMDDHH24MISS3 = 52, // 中華民國年月日時分秒格式三
    }

    public enum TextCase
    {
        None = 0,

        /// <summary>
        /// 字首大寫
        /// </summary>
        Capitalize = 1,

        /// <summary>
        /// 全部大寫
        /// </summary>
        Uppercase = 2,

        /// <summary>
        /// 全部小寫
        /// </summary>
        Lowercase = 3
    }

    /// <summary>
    /// Each flag is one bit (Total 1, Average 2, Detial 4, Serial 8), so Total | Average is 3. No
    /// member is 0, so default(TimeSpanCollectPrintInfo) names nothing and prints "0".
    /// </summary>
    [Flags]
    public enum TimeSpanCollectPrintInfo
    {
        Total = 0x1,
        Average = 0x2,
        Detial = 0x4,
        Serial = 0x8,
        /// <summary>
        /// All is 0xF, the four bits above. A new flag at 0x10 would fall outside All unless All is
        /// widened.
        /// </summary>
        All = 0xF,
    }

    /// <summary>
    /// A UTF-16 code unit, compared by value; Chars.ValidateCategoryOrChars matches a char against
    /// a list of these.
    /// </summary>
    public enum UnicodeChar : ushort
    {
    }

    /// <summary>
    /// How DateTimes.WeekFormat writes the weekday: "五", "週五" or "星期五".
    /// </summary>
    public enum WeekFormatType
    {
        None = 0,
        Short = 1,
        Medium = 2,
        Long = 3,
    }
}
