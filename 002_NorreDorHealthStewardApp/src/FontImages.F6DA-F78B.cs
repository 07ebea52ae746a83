/*
 * Exposes a run of icon glyphs as public static FontImageSource properties, one for each code
 * point from f6da to f78b in ascending order, 178 in all with no gaps. Each getter is
 * expression-bodied and passes a one-character string to CreateImageSource, so every read makes a
 * fresh call and nothing is cached here. A Description attribute on each property repeats the same
 * four hex digits as plain text, so reflection or TypeDescriptor can recover the code point
 * without running the getter. The properties share no state and need no call order; being public
 * and static, they can be read from code or bound in XAML through x:Static.
 */
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp
{
	public static partial class FontImages
	{
        /// <summary>
        /// Each entry is a pair whose two halves must agree: the Description string holds four
        /// lowercase hex digits, and the escape in the getter holds the same four digits. Here
        /// "f6da" and "\xf6da" both denote 0xF6DA, which is 63194 in decimal, and the escape
        /// produces a string of length one. If only one half is edited, the attribute reports a
        /// code point that the property does not return, and nothing in the compiler will catch the
        /// mismatch.
        /// </summary>
        [System.ComponentModel.Description("f6da")]
        public static FontImageSource GithubFace => CreateImageSource("\xf6da");
        [System.ComponentModel.Description("f6db")]
        public static FontImageSource GoogleKeep => CreateImageSource("\xf6db");
        [System.ComponentModel.Description("f6dc")]
        public static FontImageSource GooglePhotos => CreateImageSource("\xf6dc");
        /// <summary>
        /// Code points from E000 to F8FF are the Unicode Private Use Area, so the standard gives
        /// these values no meaning of their own. What appears on screen depends entirely on the
        /// font used to render the string, and a font that lacks the code point shows a fallback
        /// box or nothing.
        /// </summary>
        [System.ComponentModel.Description("f6dd")]
        public static FontImageSource HeartHalfFull => CreateImageSource("\xf6dd");
        [System.ComponentModel.Description("f6de")]
        public static FontImageSource HeartHalf => CreateImageSource("\xf6de");
        [System.ComponentModel.Description("f6df")]
        public static FontImageSource HeartHalfOutline => CreateImageSource("\xf6df");
        [System.ComponentModel.Description("f6e0")]
        public static FontImageSource HexagonMultiple => CreateImageSource("\xf6e0");
        [System.ComponentModel.Description("f6e1")]
        public static FontImageSource Hook => CreateImageSource("\xf6e1");
        /// <summary>
        /// Entries follow code point order, not name order. An Off variant, such as HookOff at
        /// f6e2, sits where its code point puts it, which need not be next to its base name; a new
        /// entry belongs at its numeric position.
        /// </summary>
        [System.ComponentModel.Description("f6e2")]
        public static FontImageSource HookOff => CreateImageSource("\xf6e2");
        [System.ComponentModel.Description("f6e3")]
        public static FontImageSource Infinity => CreateImageSource("\xf6e3");
        [System.ComponentModel.Description("f6e4")]
        public static FontImageSource LanguageSwift => CreateImageSource("\xf6e4");
        [System.ComponentModel.Description("f6e5")]
        public static FontImageSource LanguageTypescript => CreateImageSource("\xf6e5");
        [System.ComponentModel.Description("f6e6")]
        public static FontImageSource LaptopOff => CreateImageSource("\xf6e6");
        [System.ComponentModel.Description("f6e7")]
        public static FontImageSource LightbulbOn => CreateImageSource("\xf6e7");
        [System.ComponentModel.Description("f6e8")]
        public static FontImageSource LightbulbOnOutline => CreateImageSource("\xf6e8");
        [System.ComponentModel.Description("f6e9")]
        public static FontImageSource LockPattern => CreateImageSource("\xf6e9");
        [System.ComponentModel.Description("f6ea")]
        public static FontImageSource Loop => CreateImageSource("\xf6ea");
        /// <summary>
        /// Paired names such as MagnifyMinusOutline and MagnifyPlusOutline are separate code
        /// points, f6eb and f6ec, and are independent properties; nothing here links a pair, so
        /// changing one leaves the other as it was.
        /// </summary>
        [System.ComponentModel.Description("f6eb")]
        public static FontImageSource MagnifyMinusOutline => CreateImageSource("\xf6eb");
        [System.ComponentModel.Description("f6ec")]
        public static FontImageSource MagnifyPlusOutline => CreateImageSource("\xf6ec");
        [System.ComponentModel.Description("f6ed")]
        public static FontImageSource Mailbox => CreateImageSource("\xf6ed");
        [System.ComponentModel.Description("f6ee")]
        public static FontImageSource MedicalBag => CreateImageSource("\xf6ee");
        [System.ComponentModel.Description("f6ef")]
        public static FontImageSource MessageSettings => CreateImageSource("\xf6ef");
        [System.ComponentModel.Description("f6f0")]
        public static FontImageSource MessageSettingsVariant => CreateImageSource("\xf6f0");
        [System.ComponentModel.Description("f6f1")]
        public static FontImageSource MinusBoxOutline => CreateImageSource("\xf6f1");
        [System.ComponentModel.Description("f6f2")]
        public static FontImageSource Network => CreateImageSource("\xf6f2");
        /// <summary>
        /// DownloadNetwork, HelpNetwork and UploadNetwork follow Network because their code points
        /// f6f3 to f6f5 come next, even though alphabetically they would be spread through the
        /// class. A search by name prefix will not find them together.
        /// </summary>
        [System.ComponentModel.Description("f6f3")]
        public static FontImageSource DownloadNetwork => CreateImageSource("\xf6f3");
        [System.ComponentModel.Description("f6f4")]
        public static FontImageSource HelpNetwork => CreateImageSource("\xf6f4");
        [System.ComponentModel.Description("f6f5")]
        public static FontImageSource UploadNetwork => CreateImageSource("\xf6f5");
        [System.ComponentModel.Description("f6f6")]
        public static FontImageSource Npm => CreateImageSource("\xf6f6");
        [System.ComponentModel.Description("f6f7")]
        public static FontImageSource Nut => CreateImageSource("\xf6f7");
        [System.ComponentModel.Description("f6f8")]
        public static FontImageSource Octagram => CreateImageSource("\xf6f8");
        [System.ComponentModel.Description("f6f9")]
        public static FontImageSource PageLayoutBody => CreateImageSource("\xf6f9");
        [System.ComponentModel.Description("f6fa")]
        public static FontImageSource PageLayoutFooter => CreateImageSource("\xf6fa");
        [System.ComponentModel.Description("f6fb")]
        public static FontImageSource PageLayoutHeader => CreateImageSource("\xf6fb");
        [System.ComponentModel.Description("f6fc")]
        public static FontImageSource PageLayoutSidebarLeft => CreateImageSource("\xf6fc");
        [System.ComponentModel.Description("f6fd")]
        public static FontImageSource PageLayoutSidebarRight => CreateImageSource("\xf6fd");
        [System.ComponentModel.Description("f6fe")]
        public static FontImageSource PencilCircle => CreateImageSource("\xf6fe");
        [System.ComponentModel.Description("f6ff")]
        public static FontImageSource Pentagon => CreateImageSource("\xf6ff");
        /// <summary>
        /// The sequence carries from f6ff to f700 here. Since '0' to '9' sort before 'a' to 'f' in
        /// ordinal comparison and every Description string has four lowercase digits, sorting the
        /// attribute strings ordinally still gives the same order as the numeric code points. A
        /// string with uppercase digits or a different length would break that match.
        /// </summary>
        [System.ComponentModel.Description("f700")]
        public static FontImageSource PentagonOutline => CreateImageSource("\xf700");
        [System.ComponentModel.Description("f701")]
        public static FontImageSource Pillar => CreateImageSource("\xf701");
        [System.ComponentModel.Description("f702")]
        public static FontImageSource Pistol => CreateImageSource("\xf702");
        [System.ComponentModel.Description("f703")]
        public static FontImageSource PlusBoxOutline => CreateImageSource("\xf703");
        [System.ComponentModel.Description("f704")]
        public static FontImageSource PlusOutline => CreateImageSource("\xf704");
        [System.ComponentModel.Description("f705")]
        public static FontImageSource Prescription => CreateImageSource("\xf705");
        [System.ComponentModel.Description("f706")]
        public static FontImageSource PrinterSettings => CreateImageSource("\xf706");
        [System.ComponentModel.Description("f707")]
        public static FontImageSource React => CreateImageSource("\xf707");
        [System.ComponentModel.Description("f708")]
        public static FontImageSource Restart => CreateImageSource("\xf708");
        [System.ComponentModel.Description("f709")]
        public static FontImageSource RewindOutline => CreateImageSource("\xf709");
        [System.ComponentModel.Description("f70a")]
        public static FontImageSource Rhombus => CreateImageSource("\xf70a");
        [System.ComponentModel.Description("f70b")]
        public static FontImageSource RhombusOutline => CreateImageSource("\xf70b");
        [System.ComponentModel.Description("f70c")]
        public static FontImageSource RobotVacuum => CreateImageSource("\xf70c");
        [System.ComponentModel.Description("f70d")]
        public static FontImageSource Run => CreateImageSource("\xf70d");
        [System.ComponentModel.Description("f70e")]
        public static FontImageSource SearchWeb => CreateImageSource("\xf70e");
        [System.ComponentModel.Description("f70f")]
        public static FontImageSource Shovel => CreateImageSource("\xf70f");
        [System.ComponentModel.Description("f710")]
        public static FontImageSource ShovelOff => CreateImageSource("\xf710");
        /// <summary>
        /// Identifiers may contain digits after the first character, so Signal2g, Signal3g and
        /// Signal4g are valid names. They map to three consecutive code points, f711 to f713.
        /// </summary>
        [System.ComponentModel.Description("f711")]
        public static FontImageSource Signal2g => CreateImageSource("\xf711");
        [System.ComponentModel.Description("f712")]
        public static FontImageSource Signal3g => CreateImageSource("\xf712");
        [System.ComponentModel.Description("f713")]
        public static FontImageSource Signal4g => CreateImageSource("\xf713");
        [System.ComponentModel.Description("f714")]
        public static FontImageSource SignalHspa => CreateImageSource("\xf714");
        [System.ComponentModel.Description("f715")]
        public static FontImageSource SignalHspaPlus => CreateImageSource("\xf715");
        [System.ComponentModel.Description("f716")]
        public static FontImageSource Snowflake => CreateImageSource("\xf716");
        [System.ComponentModel.Description("f717")]
        public static FontImageSource SourceCommit => CreateImageSource("\xf717");
        [System.ComponentModel.Description("f718")]
        public static FontImageSource SourceCommitEnd => CreateImageSource("\xf718");
        [System.ComponentModel.Description("f719")]
        public static FontImageSource SourceCommitEndLocal => CreateImageSource("\xf719");
        [System.ComponentModel.Description("f71a")]
        public static FontImageSource SourceCommitLocal => CreateImageSource("\xf71a");
        [System.ComponentModel.Description("f71b")]
        public static FontImageSource SourceCommitNextLocal => CreateImageSource("\xf71b");
        [System.ComponentModel.Description("f71c")]
        public static FontImageSource SourceCommitStart => CreateImageSource("\xf71c");
        [System.ComponentModel.Description("f71d")]
        public static FontImageSource SourceCommitStartNextLocal => CreateImageSource("\xf71d");
        [System.ComponentModel.Description("f71e")]
        public static FontImageSource SpeakerWireless => CreateImageSource("\xf71e");
        [System.ComponentModel.Description("f71f")]
        public static FontImageSource Stadium => CreateImageSource("\xf71f");
        [System.ComponentModel.Description("f720")]
        public static FontImageSource Svg => CreateImageSource("\xf720");
        [System.ComponentModel.Description("f721")]
        public static FontImageSource TagPlus => CreateImageSource("\xf721");
        [System.ComponentModel.Description("f722")]
        public static FontImageSource TagRemove => CreateImageSource("\xf722");
        [System.ComponentModel.Description("f723")]
        public static FontImageSource TicketPercent => CreateImageSource("\xf723");
        [System.ComponentModel.Description("f724")]
        public static FontImageSource Tilde => CreateImageSource("\xf724");
        [System.ComponentModel.Description("f725")]
        public static FontImageSource TreasureChest => CreateImageSource("\xf725");
        [System.ComponentModel.Description("f726")]
        public static FontImageSource TruckTrailer => CreateImageSource("\xf726");
        [System.ComponentModel.Description("f727")]
        public static FontImageSource ViewParallel => CreateImageSource("\xf727");
        [System.ComponentModel.Description("f728")]
        public static FontImageSource ViewSequential => CreateImageSource("\xf728");
        [System.ComponentModel.Description("f729")]
        public static FontImageSource WashingMachine => CreateImageSource("\xf729");
        [System.ComponentModel.Description("f72a")]
        public static FontImageSource Webpack => CreateImageSource("\xf72a");
        [System.ComponentModel.Description("f72b")]
        public static FontImageSource Widgets => CreateImageSource("\xf72b");
        [System.ComponentModel.Description("f72c")]
        public static FontImageSource Wiiu => CreateImageSource("\xf72c");
        /// <summary>
        /// FontImages is declared partial, so property names must be unique across every
        /// declaration of the class, not only within this block. A second ArrowDownBold anywhere in
        /// FontImages would fail to compile even if it used a different code point.
        /// </summary>
        [System.ComponentModel.Description("f72d")]
        public static FontImageSource ArrowDownBold => CreateImageSource("\xf72d");
        [System.ComponentModel.Description("f72e")]
        public static FontImageSource ArrowDownBoldBox => CreateImageSource("\xf72e");
        [System.ComponentModel.Description("f72f")]
        public static FontImageSource ArrowDownBoldBoxOutline => CreateImageSource("\xf72f");
        [System.ComponentModel.Description("f730")]
        public static FontImageSource ArrowLeftBold => CreateImageSource("\xf730");
        [System.ComponentModel.Description("f731")]
        public static FontImageSource ArrowLeftBoldBox => CreateImageSource("\xf731");
        [System.ComponentModel.Description("f732")]
        public static FontImageSource ArrowLeftBoldBoxOutline => CreateImageSource("\xf732");
        [System.ComponentModel.Description("f733")]
        public static FontImageSource ArrowRightBold => CreateImageSource("\xf733");
        [System.ComponentModel.Description("f734")]
        public static FontImageSource ArrowRightBoldBox => CreateImageSource("\xf734");
        [System.ComponentModel.Description("f735")]
        public static FontImageSource ArrowRightBoldBoxOutline => CreateImageSource("\xf735");
        [System.ComponentModel.Description("f736")]
        public static FontImageSource ArrowUpBold => CreateImageSource("\xf736");
        [System.ComponentModel.Description("f737")]
        public static FontImageSource ArrowUpBoldBox => CreateImageSource("\xf737");
        [System.ComponentModel.Description("f738")]
        public static FontImageSource ArrowUpBoldBoxOutline => CreateImageSource("\xf738");
        [System.ComponentModel.Description("f739")]
        public static FontImageSource Cancel => CreateImageSource("\xf739");
        /// <summary>
        /// Each getter builds its result at the moment it is read. A binding or a page that reads
        /// FileAccount twice therefore gets the results of two separate CreateImageSource calls,
        /// and any settings applied to one result do not carry over to the other.
        /// </summary>
        [System.ComponentModel.Description("f73a")]
        public static FontImageSource FileAccount => CreateImageSource("\xf73a");
        [System.ComponentModel.Description("f73b")]
        public static FontImageSource GestureDoubleTap => CreateImageSource("\xf73b");
        [System.ComponentModel.Description("f73c")]
        public static FontImageSource GestureSwipeDown => CreateImageSource("\xf73c");
        [System.ComponentModel.Description("f73d")]
        public static FontImageSource GestureSwipeLeft => CreateImageSource("\xf73d");
        [System.ComponentModel.Description("f73e")]
        public static FontImageSource GestureSwipeRight => CreateImageSource("\xf73e");
        [System.ComponentModel.Description("f73f")]
        public static FontImageSource GestureSwipeUp => CreateImageSource("\xf73f");
        [System.ComponentModel.Description("f740")]
        public static FontImageSource GestureTap => CreateImageSource("\xf740");
        [System.ComponentModel.Description("f741")]
        public static FontImageSource GestureTwoDoubleTap => CreateImageSource("\xf741");
        [System.ComponentModel.Description("f742")]
        public static FontImageSource GestureTwoTap => CreateImageSource("\xf742");
        [System.ComponentModel.Description("f743")]
        public static FontImageSource HumbleBundle => CreateImageSource("\xf743");
        [System.ComponentModel.Description("f744")]
        public static FontImageSource Kickstarter => CreateImageSource("\xf744");
        [System.ComponentModel.Description("f745")]
        public static FontImageSource Netflix => CreateImageSource("\xf745");
        [System.ComponentModel.Description("f746")]
        public static FontImageSource Onenote => CreateImageSource("\xf746");
        [System.ComponentModel.Description("f747")]
        public static FontImageSource Periscope => CreateImageSource("\xf747");
        [System.ComponentModel.Description("f748")]
        public static FontImageSource Uber => CreateImageSource("\xf748");
        /// <summary>
        /// There is no setter, so no code can reassign VectorRadius or any other entry. The only
        /// way to change which glyph a name returns is to edit the escape and its Description
        /// together.
        /// </summary>
        [System.ComponentModel.Description("f749")]
        public static FontImageSource VectorRadius => CreateImageSource("\xf749");
        [System.ComponentModel.Description("f74a")]
        public static FontImageSource XboxControllerBatteryAlert => CreateImageSource("\xf74a");
        [System.ComponentModel.Description("f74b")]
        public static FontImageSource XboxControllerBatteryEmpty => CreateImageSource("\xf74b");
        [System.ComponentModel.Description("f74c")]
        public static FontImageSource XboxControllerBatteryFull => CreateImageSource("\xf74c");
        [System.ComponentModel.Description("f74d")]
        public static FontImageSource XboxControllerBatteryLow => CreateImageSource("\xf74d");
        [System.ComponentModel.Description("f74e")]
        public static FontImageSource XboxControllerBatteryMedium => CreateImageSource("\xf74e");
        [System.ComponentModel.Description("f74f")]
        public static FontImageSource XboxControllerBatteryUnknown => CreateImageSource("\xf74f");
        [System.ComponentModel.Description("f750")]
        public static FontImageSource ClipboardPlus => CreateImageSource("\xf750");
        [System.ComponentModel.Description("f751")]
        public static FontImageSource FilePlus => CreateImageSource("\xf751");
        [System.ComponentModel.Description("f752")]
        public static FontImageSource FormatAlignBottom => CreateImageSource("\xf752");
        [System.ComponentModel.Description("f753")]
        public static FontImageSource FormatAlignMiddle => CreateImageSource("\xf753");
        [System.ComponentModel.Description("f754")]
        public static FontImageSource FormatAlignTop => CreateImageSource("\xf754");
        [System.ComponentModel.Description("f755")]
        public static FontImageSource FormatListChecks => CreateImageSource("\xf755");
        [System.ComponentModel.Description("f756")]
        public static FontImageSource FormatQuoteOpen => CreateImageSource("\xf756");
        [System.ComponentModel.Description("f757")]
        public static FontImageSource GridLarge => CreateImageSource("\xf757");
        [System.ComponentModel.Description("f758")]
        public static FontImageSource HeartOff => CreateImageSource("\xf758");
        /// <summary>
        /// Music at f759 and MusicOff at f75a are adjacent only because their code points are. The
        /// Volume entries that follow, f75c to f75e, are ordered by code point as well, not by
        /// meaning.
        /// </summary>
        [System.ComponentModel.Description("f759")]
        public static FontImageSource Music => CreateImageSource("\xf759");
        [System.ComponentModel.Description("f75a")]
        public static FontImageSource MusicOff => CreateImageSource("\xf75a");
        [System.ComponentModel.Description("f75b")]
        public static FontImageSource TabPlus => CreateImageSource("\xf75b");
        [System.ComponentModel.Description("f75c")]
        public static FontImageSource VolumePlus => CreateImageSource("\xf75c");
        [System.ComponentModel.Description("f75d")]
        public static FontImageSource VolumeMinus => CreateImageSource("\xf75d");
        [System.ComponentModel.Description("f75e")]
        public static FontImageSource VolumeMute => CreateImageSource("\xf75e");
        [System.ComponentModel.Description("f75f")]
        public static FontImageSource UnfoldLessVertical => CreateImageSource("\xf75f");
        [System.ComponentModel.Description("f760")]
        public static FontImageSource UnfoldMoreVertical => CreateImageSource("\xf760");
        [System.ComponentModel.Description("f761")]
        public static FontImageSource Taco => CreateImageSource("\xf761");
        [System.ComponentModel.Description("f762")]
        public static FontImageSource SquareOutline => CreateImageSource("\xf762");
        /// <summary>
        /// SquareOutline at f762 comes before Square at f763, and Circle at f764 comes before
        /// CircleOutline at f765. Outline and filled forms do not keep a fixed order, so the order
        /// of entries cannot be used to infer which form a name holds.
        /// </summary>
        [System.ComponentModel.Description("f763")]
        public static FontImageSource Square => CreateImageSource("\xf763");
        [System.ComponentModel.Description("f764")]
        public static FontImageSource Circle => CreateImageSource("\xf764");
        [System.ComponentModel.Description("f765")]
        public static FontImageSource CircleOutline => CreateImageSource("\xf765");
        [System.ComponentModel.Description("f766")]
        public static FontImageSource AlertOctagram => CreateImageSource("\xf766");
        [System.ComponentModel.Description("f767")]
        public static FontImageSource Atom => CreateImageSource("\xf767");
        [System.ComponentModel.Description("f768")]
        public static FontImageSource CeilingLight => CreateImageSource("\xf768");
        [System.ComponentModel.Description("f769")]
        public static FontImageSource ChartBarStacked => CreateImageSource("\xf769");
        [System.ComponentModel.Description("f76a")]
        public static FontImageSource ChartLineStacked => CreateImageSource("\xf76a");
        [System.ComponentModel.Description("f76b")]
        public static FontImageSource Decagram => CreateImageSource("\xf76b");
        [System.ComponentModel.Description("f76c")]
        public static FontImageSource DecagramOutline => CreateImageSource("\xf76c");
        [System.ComponentModel.Description("f76d")]
        public static FontImageSource DiceMultiple => CreateImageSource("\xf76d");
        [System.ComponentModel.Description("f76e")]
        public static FontImageSource DiceD10 => CreateImageSource("\xf76e");
        [System.ComponentModel.Description("f76f")]
        public static FontImageSource FolderOpen => CreateImageSource("\xf76f");
        [System.ComponentModel.Description("f770")]
        public static FontImageSource GuitarAcoustic => CreateImageSource("\xf770");
        [System.ComponentModel.Description("f771")]
        public static FontImageSource Loading => CreateImageSource("\xf771");
        [System.ComponentModel.Description("f772")]
        public static FontImageSource LockReset => CreateImageSource("\xf772");
        [System.ComponentModel.Description("f773")]
        public static FontImageSource Ninja => CreateImageSource("\xf773");
        [System.ComponentModel.Description("f774")]
        public static FontImageSource OctagramOutline => CreateImageSource("\xf774");
        [System.ComponentModel.Description("f775")]
        public static FontImageSource PencilCircleOutline => CreateImageSource("\xf775");
        [System.ComponentModel.Description("f776")]
        public static FontImageSource SelectionOff => CreateImageSource("\xf776");
        /// <summary>
        /// The Set entries from f777 to f77e form a contiguous run of eight code points, matching
        /// eight properties. Inserting an entry inside this run would require shifting the code
        /// points of its neighbours, which would change what existing references display.
        /// </summary>
        [System.ComponentModel.Description("f777")]
        public static FontImageSource SetAll => CreateImageSource("\xf777");
        [System.ComponentModel.Description("f778")]
        public static FontImageSource SetCenter => CreateImageSource("\xf778");
        [System.ComponentModel.Description("f779")]
        public static FontImageSource SetCenterRight => CreateImageSource("\xf779");
        [System.ComponentModel.Description("f77a")]
        public static FontImageSource SetLeft => CreateImageSource("\xf77a");
        [System.ComponentModel.Description("f77b")]
        public static FontImageSource SetLeftCenter => CreateImageSource("\xf77b");
        [System.ComponentModel.Description("f77c")]
        public static FontImageSource SetLeftRight => CreateImageSource("\xf77c");
        [System.ComponentModel.Description("f77d")]
        public static FontImageSource SetNone => CreateImageSource("\xf77d");
        [System.ComponentModel.Description("f77e")]
        public static FontImageSource SetRight => CreateImageSource("\xf77e");
        [System.ComponentModel.Description("f77f")]
        public static FontImageSource ShieldHalfFull => CreateImageSource("\xf77f");
        [System.ComponentModel.Description("f780")]
        public static FontImageSource SignDirection => CreateImageSource("\xf780");
        [System.ComponentModel.Description("f781")]
        public static FontImageSource SignText => CreateImageSource("\xf781");
        [System.ComponentModel.Description("f782")]
        public static FontImageSource SignalOff => CreateImageSource("\xf782");
        [System.ComponentModel.Description("f783")]
        public static FontImageSource SquareRoot => CreateImageSource("\xf783");
        [System.ComponentModel.Description("f784")]
        public static FontImageSource StickerEmoji => CreateImageSource("\xf784");
        [System.ComponentModel.Description("f785")]
        public static FontImageSource Summit => CreateImageSource("\xf785");
        [System.ComponentModel.Description("f786")]
        public static FontImageSource SwordCross => CreateImageSource("\xf786");
        [System.ComponentModel.Description("f787")]
        public static FontImageSource TruckFast => CreateImageSource("\xf787");
        /// <summary>
        /// Yammer at f788 is one of the names that refers to a product, but the property is an
        /// ordinary glyph like the others. It calls the same CreateImageSource with its own
        /// one-character string and has no behaviour of its own.
        /// </summary>
        [System.ComponentModel.Description("f788")]
        public static FontImageSource Yammer => CreateImageSource("\xf788");
        [System.ComponentModel.Description("f789")]
        public static FontImageSource CastOff => CreateImageSource("\xf789");
        [System.ComponentModel.Description("f78a")]
        public static FontImageSource HelpBox => CreateImageSource("\xf78a");
        /// <summary>
        /// This is the last entry, closing the range at f78b. Counting from f6da gives 0xF78B −
        /// 0xF6DA = 0xB1 = 177 steps, plus one for the first entry, for 178 properties, which
        /// equals the number of getters declared. A code point added past f78b would extend the
        /// range this block claims to cover.
        /// </summary>
        [System.ComponentModel.Description("f78b")]
        public static FontImageSource TimerSandFull => CreateImageSource("\xf78b");
    }
}
