using System.ComponentModel;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp
{
    public static partial class FontImages
    {
		[Description("f9a4")]
        public static FontImageSource StarFace => CreateImageSource("\uf9a4");

		/// <summary>
		/// Each entry is exactly one code point above the one before it; here f9a5 = f9a4 + 1.
		/// Inserting a property out of step breaks the unbroken sequence that the F9A4-FA58 span in
		/// the path describes.
		/// </summary>
		[Description("f9a5")]
        public static FontImageSource TableMergeCells => CreateImageSource("\uf9a5");

		/// <summary>
		/// The Description attribute is metadata only and is not passed to the getter. A wrong
		/// value here changes nothing the property returns; it only changes what code reading the
		/// attribute sees.
		/// </summary>
		[Description("f9a6")]
        public static FontImageSource TabletCellphone => CreateImageSource("\uf9a6");

		/// <summary>
		/// Text, TextShort and TextSubject share a prefix but map to three separate consecutive
		/// code points, f9a7 to f9a9, not to one glyph with variants.
		/// </summary>
		[Description("f9a7")]
        public static FontImageSource Text => CreateImageSource("\uf9a7");

		[Description("f9a8")]
        public static FontImageSource TextShort => CreateImageSource("\uf9a8");

		[Description("f9a9")]
        public static FontImageSource TextSubject => CreateImageSource("\uf9a9");

		[Description("f9aa")]
        public static FontImageSource Toilet => CreateImageSource("\uf9aa");

		/// <summary>
		/// The filled and outline forms are two distinct code points, f9ab and f9ac, rather than
		/// one glyph with a style switch.
		/// </summary>
		[Description("f9ab")]
        public static FontImageSource Toolbox => CreateImageSource("\uf9ab");

		[Description("f9ac")]
        public static FontImageSource ToolboxOutline => CreateImageSource("\uf9ac");

		[Description("f9ad")]
        public static FontImageSource Tournament => CreateImageSource("\uf9ad");

		/// <summary>
		/// With an expression body, this getter runs CreateImageSource on every read. A caller that
		/// needs the same object twice should keep the returned reference.
		/// </summary>
		[Description("f9ae")]
        public static FontImageSource TwoFactorAuthentication => CreateImageSource("\uf9ae");

		[Description("f9af")]
        public static FontImageSource UmbrellaClosed => CreateImageSource("\uf9af");

		[Description("f9b0")]
        public static FontImageSource Unreal => CreateImageSource("\uf9b0");

		/// <summary>
		/// VideoMinus and VideoPlus sit at f9b1 and f9b2, so their order follows their code points
		/// rather than meaning.
		/// </summary>
		[Description("f9b1")]
        public static FontImageSource VideoMinus => CreateImageSource("\uf9b1");

		[Description("f9b2")]
        public static FontImageSource VideoPlus => CreateImageSource("\uf9b2");

		[Description("f9b3")]
        public static FontImageSource Volleyball => CreateImageSource("\uf9b3");

		[Description("f9b4")]
        public static FontImageSource WeightPound => CreateImageSource("\uf9b4");

		[Description("f9b5")]
        public static FontImageSource Whistle => CreateImageSource("\uf9b5");

		/// <summary>
		/// Names restart alphabetically here, after Whistle at f9b5, because entries are sorted by
		/// code point. A name search that assumes alphabetical order fails across such a restart.
		/// </summary>
		[Description("f9b6")]
        public static FontImageSource ArrowBottomLeftBoldOutline => CreateImageSource("\uf9b6");

		[Description("f9b7")]
        public static FontImageSource ArrowBottomLeftThick => CreateImageSource("\uf9b7");

		[Description("f9b8")]
        public static FontImageSource ArrowBottomRightBoldOutline => CreateImageSource("\uf9b8");

		[Description("f9b9")]
        public static FontImageSource ArrowBottomRightThick => CreateImageSource("\uf9b9");

		/// <summary>
		/// The ArrowDecision family covers four consecutive code points, f9ba to f9bd.
		/// ArrowDecisionOutline comes last, after ArrowDecisionAutoOutline, so an outline form is
		/// not always next to its filled form.
		/// </summary>
		[Description("f9ba")]
        public static FontImageSource ArrowDecision => CreateImageSource("\uf9ba");

		[Description("f9bb")]
        public static FontImageSource ArrowDecisionAuto => CreateImageSource("\uf9bb");

		[Description("f9bc")]
        public static FontImageSource ArrowDecisionAutoOutline => CreateImageSource("\uf9bc");

		[Description("f9bd")]
        public static FontImageSource ArrowDecisionOutline => CreateImageSource("\uf9bd");

		[Description("f9be")]
        public static FontImageSource ArrowDownBoldOutline => CreateImageSource("\uf9be");

		[Description("f9bf")]
        public static FontImageSource ArrowLeftBoldOutline => CreateImageSource("\uf9bf");

		[Description("f9c0")]
        public static FontImageSource ArrowLeftRightBoldOutline => CreateImageSource("\uf9c0");

		[Description("f9c1")]
        public static FontImageSource ArrowRightBoldOutline => CreateImageSource("\uf9c1");

		[Description("f9c2")]
        public static FontImageSource ArrowTopLeftBoldOutline => CreateImageSource("\uf9c2");

		[Description("f9c3")]
        public static FontImageSource ArrowTopLeftThick => CreateImageSource("\uf9c3");

		[Description("f9c4")]
        public static FontImageSource ArrowTopRightBoldOutline => CreateImageSource("\uf9c4");

		[Description("f9c5")]
        public static FontImageSource ArrowTopRightThick => CreateImageSource("\uf9c5");

		[Description("f9c6")]
        public static FontImageSource ArrowUpBoldOutline => CreateImageSource("\uf9c6");

		[Description("f9c7")]
        public static FontImageSource ArrowUpDownBoldOutline => CreateImageSource("\uf9c7");

		/// <summary>
		/// Ballot at f9c8 and BallotOutline at f9c9 form an adjacent filled and outline pair.
		/// </summary>
		[Description("f9c8")]
        public static FontImageSource Ballot => CreateImageSource("\uf9c8");

		[Description("f9c9")]
        public static FontImageSource BallotOutline => CreateImageSource("\uf9c9");

		[Description("f9ca")]
        public static FontImageSource Betamax => CreateImageSource("\uf9ca");

		[Description("f9cb")]
        public static FontImageSource BookmarkMinus => CreateImageSource("\uf9cb");

		[Description("f9cc")]
        public static FontImageSource BookmarkMinusOutline => CreateImageSource("\uf9cc");

		[Description("f9cd")]
        public static FontImageSource BookmarkOff => CreateImageSource("\uf9cd");

		[Description("f9ce")]
        public static FontImageSource BookmarkOffOutline => CreateImageSource("\uf9ce");

		[Description("f9cf")]
        public static FontImageSource Braille => CreateImageSource("\uf9cf");

		/// <summary>
		/// Worked position: 0xf9d0 − 0xf9a4 = 0x2c = 44, so Brain is the 45th property counted from
		/// StarFace.
		/// </summary>
		[Description("f9d0")]
        public static FontImageSource Brain => CreateImageSource("\uf9d0");

		[Description("f9d1")]
        public static FontImageSource CalendarHeart => CreateImageSource("\uf9d1");

		[Description("f9d2")]
        public static FontImageSource CalendarStar => CreateImageSource("\uf9d2");

		[Description("f9d3")]
        public static FontImageSource Cassette => CreateImageSource("\uf9d3");

		[Description("f9d4")]
        public static FontImageSource CellphoneArrowDown => CreateImageSource("\uf9d4");

		/// <summary>
		/// The eight chevron-box entries, f9d5 to f9dc, alternate filled and Outline for Down,
		/// Left, Right and Up in that order.
		/// </summary>
		[Description("f9d5")]
        public static FontImageSource ChevronDownBox => CreateImageSource("\uf9d5");

		[Description("f9d6")]
        public static FontImageSource ChevronDownBoxOutline => CreateImageSource("\uf9d6");

		[Description("f9d7")]
        public static FontImageSource ChevronLeftBox => CreateImageSource("\uf9d7");

		[Description("f9d8")]
        public static FontImageSource ChevronLeftBoxOutline => CreateImageSource("\uf9d8");

		[Description("f9d9")]
        public static FontImageSource ChevronRightBox => CreateImageSource("\uf9d9");

		[Description("f9da")]
        public static FontImageSource ChevronRightBoxOutline => CreateImageSource("\uf9da");

		[Description("f9db")]
        public static FontImageSource ChevronUpBox => CreateImageSource("\uf9db");

		[Description("f9dc")]
        public static FontImageSource ChevronUpBoxOutline => CreateImageSource("\uf9dc");

		/// <summary>
		/// CircleMedium and CircleSmall are adjacent here. The comparable Square sizes appear much
		/// later, at fa12 to fa14.
		/// </summary>
		[Description("f9dd")]
        public static FontImageSource CircleMedium => CreateImageSource("\uf9dd");

		[Description("f9de")]
        public static FontImageSource CircleSmall => CreateImageSource("\uf9de");

		[Description("f9df")]
        public static FontImageSource CloudAlert => CreateImageSource("\uf9df");

		[Description("f9e0")]
        public static FontImageSource CommentArrowLeft => CreateImageSource("\uf9e0");

		[Description("f9e1")]
        public static FontImageSource CommentArrowLeftOutline => CreateImageSource("\uf9e1");

		[Description("f9e2")]
        public static FontImageSource CommentArrowRight => CreateImageSource("\uf9e2");

		[Description("f9e3")]
        public static FontImageSource CommentArrowRightOutline => CreateImageSource("\uf9e3");

		[Description("f9e4")]
        public static FontImageSource CommentPlus => CreateImageSource("\uf9e4");

		[Description("f9e5")]
        public static FontImageSource CurrencyPhp => CreateImageSource("\uf9e5");

		[Description("f9e6")]
        public static FontImageSource DeleteOutline => CreateImageSource("\uf9e6");

		[Description("f9e7")]
        public static FontImageSource DesktopMacDashboard => CreateImageSource("\uf9e7");

		[Description("f9e8")]
        public static FontImageSource DownloadMultiple => CreateImageSource("\uf9e8");

		/// <summary>
		/// The name spells out the number because a C# identifier cannot begin with a digit.
		/// </summary>
		[Description("f9e9")]
        public static FontImageSource EightTrack => CreateImageSource("\uf9e9");

		[Description("f9ea")]
        public static FontImageSource EmailPlus => CreateImageSource("\uf9ea");

		[Description("f9eb")]
        public static FontImageSource EmailPlusOutline => CreateImageSource("\uf9eb");

		[Description("f9ec")]
        public static FontImageSource FileDocumentBoxOutline => CreateImageSource("\uf9ec");

		[Description("f9ed")]
        public static FontImageSource FileDocumentOutline => CreateImageSource("\uf9ed");

		[Description("f9ee")]
        public static FontImageSource FloppyVariant => CreateImageSource("\uf9ee");

		[Description("f9ef")]
        public static FontImageSource FlowerOutline => CreateImageSource("\uf9ef");

		/// <summary>
		/// FlowerOutline at f9ef comes before FlowerTulip, so the Flower entries are not grouped by
		/// whether they are filled or outlined.
		/// </summary>
		[Description("f9f0")]
        public static FontImageSource FlowerTulip => CreateImageSource("\uf9f0");

		[Description("f9f1")]
        public static FontImageSource FlowerTulipOutline => CreateImageSource("\uf9f1");

		/// <summary>
		/// The font-size Decrease and Increase entries are consecutive code points, f9f2 and f9f3.
		/// </summary>
		[Description("f9f2")]
        public static FontImageSource FormatFontSizeDecrease => CreateImageSource("\uf9f2");

		[Description("f9f3")]
        public static FontImageSource FormatFontSizeIncrease => CreateImageSource("\uf9f3");

		[Description("f9f4")]
        public static FontImageSource GhostOff => CreateImageSource("\uf9f4");

		[Description("f9f5")]
        public static FontImageSource GoogleLens => CreateImageSource("\uf9f5");

		[Description("f9f6")]
        public static FontImageSource GoogleSpreadsheet => CreateImageSource("\uf9f6");

		[Description("f9f7")]
        public static FontImageSource ImageMove => CreateImageSource("\uf9f7");

		/// <summary>
		/// KeyboardSettings and KeyboardSettingsOutline use f9f8 and f9f9.
		/// </summary>
		[Description("f9f8")]
        public static FontImageSource KeyboardSettings => CreateImageSource("\uf9f8");

		[Description("f9f9")]
        public static FontImageSource KeyboardSettingsOutline => CreateImageSource("\uf9f9");

		[Description("f9fa")]
        public static FontImageSource Knife => CreateImageSource("\uf9fa");

		[Description("f9fb")]
        public static FontImageSource KnifeMilitary => CreateImageSource("\uf9fb");

		[Description("f9fc")]
        public static FontImageSource LayersOffOutline => CreateImageSource("\uf9fc");

		[Description("f9fd")]
        public static FontImageSource LayersOutline => CreateImageSource("\uf9fd");

		/// <summary>
		/// Lighthouse and LighthouseOn are separate glyphs, f9fe and f9ff, not one glyph with a
		/// state.
		/// </summary>
		[Description("f9fe")]
        public static FontImageSource Lighthouse => CreateImageSource("\uf9fe");

		/// <summary>
		/// f9ff is the last code point before the hex digits roll over. The next entry is fa00, and
		/// both the escape and the attribute keep exactly four hex digits.
		/// </summary>
		[Description("f9ff")]
        public static FontImageSource LighthouseOn => CreateImageSource("\uf9ff");

		/// <summary>
		/// Worked position: 0xfa00 − 0xf9a4 = 0x5c = 92 steps past the first entry, so MapLegend is
		/// the 93rd property.
		/// </summary>
		[Description("fa00")]
        public static FontImageSource MapLegend => CreateImageSource("\ufa00");

		[Description("fa01")]
        public static FontImageSource MenuLeftOutline => CreateImageSource("\ufa01");

		[Description("fa02")]
        public static FontImageSource MenuRightOutline => CreateImageSource("\ufa02");

		[Description("fa03")]
        public static FontImageSource MessageAlertOutline => CreateImageSource("\ufa03");

		/// <summary>
		/// MiniSd and Minidisc differ in their own casing and are separate code points, fa04 and
		/// fa05. References must match each name exactly as written.
		/// </summary>
		[Description("fa04")]
        public static FontImageSource MiniSd => CreateImageSource("\ufa04");

		[Description("fa05")]
        public static FontImageSource Minidisc => CreateImageSource("\ufa05");

		[Description("fa06")]
        public static FontImageSource MonitorDashboard => CreateImageSource("\ufa06");

		[Description("fa07")]
        public static FontImageSource Pirate => CreateImageSource("\ufa07");

		[Description("fa08")]
        public static FontImageSource PokemonGo => CreateImageSource("\ufa08");

		[Description("fa09")]
        public static FontImageSource Powershell => CreateImageSource("\ufa09");

		[Description("fa0a")]
        public static FontImageSource PrinterWireless => CreateImageSource("\ufa0a");

		/// <summary>
		/// QualityLow and QualityMedium take fa0b and fa0c; no other Quality entry appears in this
		/// range.
		/// </summary>
		[Description("fa0b")]
        public static FontImageSource QualityLow => CreateImageSource("\ufa0b");

		[Description("fa0c")]
        public static FontImageSource QualityMedium => CreateImageSource("\ufa0c");

		/// <summary>
		/// ReflectHorizontal and ReflectVertical are adjacent, at fa0d and fa0e.
		/// </summary>
		[Description("fa0d")]
        public static FontImageSource ReflectHorizontal => CreateImageSource("\ufa0d");

		[Description("fa0e")]
        public static FontImageSource ReflectVertical => CreateImageSource("\ufa0e");

		[Description("fa0f")]
        public static FontImageSource RhombusMedium => CreateImageSource("\ufa0f");

		[Description("fa10")]
        public static FontImageSource RhombusSplit => CreateImageSource("\ufa10");

		[Description("fa11")]
        public static FontImageSource ShieldAccountOutline => CreateImageSource("\ufa11");

		/// <summary>
		/// SquareMediumOutline at fa13 sits between SquareMedium and SquareSmall, so the sizes do
		/// not run in one block.
		/// </summary>
		[Description("fa12")]
        public static FontImageSource SquareMedium => CreateImageSource("\ufa12");

		[Description("fa13")]
        public static FontImageSource SquareMediumOutline => CreateImageSource("\ufa13");

		[Description("fa14")]
        public static FontImageSource SquareSmall => CreateImageSource("\ufa14");

		/// <summary>
		/// Subtitles and SubtitlesOutline form a filled and outline pair at fa15 and fa16.
		/// </summary>
		[Description("fa15")]
        public static FontImageSource Subtitles => CreateImageSource("\ufa15");

		[Description("fa16")]
        public static FontImageSource SubtitlesOutline => CreateImageSource("\ufa16");

		[Description("fa17")]
        public static FontImageSource TableBorder => CreateImageSource("\ufa17");

		/// <summary>
		/// ToggleSwitchOffOutline at fa18 comes before ToggleSwitchOutline at fa19.
		/// </summary>
		[Description("fa18")]
        public static FontImageSource ToggleSwitchOffOutline => CreateImageSource("\ufa18");

		[Description("fa19")]
        public static FontImageSource ToggleSwitchOutline => CreateImageSource("\ufa19");

		[Description("fa1a")]
        public static FontImageSource Vhs => CreateImageSource("\ufa1a");

		[Description("fa1b")]
        public static FontImageSource VideoVintage => CreateImageSource("\ufa1b");

		[Description("fa1c")]
        public static FontImageSource ViewDashboardOutline => CreateImageSource("\ufa1c");

		[Description("fa1d")]
        public static FontImageSource VisualStudioCode => CreateImageSource("\ufa1d");

		/// <summary>
		/// Vote and VoteOutline use fa1e and fa1f.
		/// </summary>
		[Description("fa1e")]
        public static FontImageSource Vote => CreateImageSource("\ufa1e");

		[Description("fa1f")]
        public static FontImageSource VoteOutline => CreateImageSource("\ufa1f");

		[Description("fa20")]
        public static FontImageSource WindowsClassic => CreateImageSource("\ufa20");

		[Description("fa21")]
        public static FontImageSource XboxControllerBatteryCharging => CreateImageSource("\ufa21");

		[Description("fa22")]
        public static FontImageSource ZipDisk => CreateImageSource("\ufa22");

		/// <summary>
		/// Second alphabetical restart: after ZipDisk at fa22, names start again at AspectRatio at
		/// fa23, still in code point order.
		/// </summary>
		[Description("fa23")]
        public static FontImageSource AspectRatio => CreateImageSource("\ufa23");

		[Description("fa24")]
        public static FontImageSource Babel => CreateImageSource("\ufa24");

		[Description("fa25")]
        public static FontImageSource Balloon => CreateImageSource("\ufa25");

		/// <summary>
		/// The BankTransfer trio, with its In and Out forms, takes fa26 to fa28.
		/// </summary>
		[Description("fa26")]
        public static FontImageSource BankTransfer => CreateImageSource("\ufa26");

		[Description("fa27")]
        public static FontImageSource BankTransferIn => CreateImageSource("\ufa27");

		[Description("fa28")]
        public static FontImageSource BankTransferOut => CreateImageSource("\ufa28");

		/// <summary>
		/// The four Briefcase entries run fa29 to fa2c: Minus, Plus, Remove and Search.
		/// </summary>
		[Description("fa29")]
        public static FontImageSource BriefcaseMinus => CreateImageSource("\ufa29");

		[Description("fa2a")]
        public static FontImageSource BriefcasePlus => CreateImageSource("\ufa2a");

		[Description("fa2b")]
        public static FontImageSource BriefcaseRemove => CreateImageSource("\ufa2b");

		[Description("fa2c")]
        public static FontImageSource BriefcaseSearch => CreateImageSource("\ufa2c");

		[Description("fa2d")]
        public static FontImageSource BugCheck => CreateImageSource("\ufa2d");

		[Description("fa2e")]
        public static FontImageSource BugCheckOutline => CreateImageSource("\ufa2e");

		[Description("fa2f")]
        public static FontImageSource BugOutline => CreateImageSource("\ufa2f");

		/// <summary>
		/// The Calendar entries here, fa30 to fa33, are separate from CalendarHeart and
		/// CalendarStar, which sit earlier at f9d1 and f9d2.
		/// </summary>
		[Description("fa30")]
        public static FontImageSource CalendarAlert => CreateImageSource("\ufa30");

		[Description("fa31")]
        public static FontImageSource CalendarMultiselect => CreateImageSource("\ufa31");

		[Description("fa32")]
        public static FontImageSource CalendarWeek => CreateImageSource("\ufa32");

		[Description("fa33")]
        public static FontImageSource CalendarWeekBegin => CreateImageSource("\ufa33");

		[Description("fa34")]
        public static FontImageSource CellphoneScreenshot => CreateImageSource("\ufa34");

		[Description("fa35")]
        public static FontImageSource CityVariant => CreateImageSource("\ufa35");

		[Description("fa36")]
        public static FontImageSource CityVariantOutline => CreateImageSource("\ufa36");

		[Description("fa37")]
        public static FontImageSource ClipboardTextOutline => CreateImageSource("\ufa37");

		[Description("fa38")]
        public static FontImageSource CloudQuestion => CreateImageSource("\ufa38");

		/// <summary>
		/// The CommentEye and CommentSearch pairs take fa39 to fa3c, each with a filled form
		/// followed by its Outline form.
		/// </summary>
		[Description("fa39")]
        public static FontImageSource CommentEye => CreateImageSource("\ufa39");

		[Description("fa3a")]
        public static FontImageSource CommentEyeOutline => CreateImageSource("\ufa3a");

		[Description("fa3b")]
        public static FontImageSource CommentSearch => CreateImageSource("\ufa3b");

		[Description("fa3c")]
        public static FontImageSource CommentSearchOutline => CreateImageSource("\ufa3c");

		/// <summary>
		/// Contain, ContainEnd and ContainStart are three consecutive entries, fa3d to fa3f.
		/// </summary>
		[Description("fa3d")]
        public static FontImageSource Contain => CreateImageSource("\ufa3d");

		[Description("fa3e")]
        public static FontImageSource ContainEnd => CreateImageSource("\ufa3e");

		[Description("fa3f")]
        public static FontImageSource ContainStart => CreateImageSource("\ufa3f");

		[Description("fa40")]
        public static FontImageSource Dlna => CreateImageSource("\ufa40");

		[Description("fa41")]
        public static FontImageSource Doctor => CreateImageSource("\ufa41");

		/// <summary>
		/// Dog and DogSide are adjacent, at fa42 and fa43.
		/// </summary>
		[Description("fa42")]
        public static FontImageSource Dog => CreateImageSource("\ufa42");

		[Description("fa43")]
        public static FontImageSource DogSide => CreateImageSource("\ufa43");

		[Description("fa44")]
        public static FontImageSource EarHearingOff => CreateImageSource("\ufa44");

		[Description("fa45")]
        public static FontImageSource EngineOff => CreateImageSource("\ufa45");

		[Description("fa46")]
        public static FontImageSource EngineOffOutline => CreateImageSource("\ufa46");

		[Description("fa47")]
        public static FontImageSource ExitRun => CreateImageSource("\ufa47");

		[Description("fa48")]
        public static FontImageSource FeatureSearch => CreateImageSource("\ufa48");

		[Description("fa49")]
        public static FontImageSource FeatureSearchOutline => CreateImageSource("\ufa49");

		[Description("fa4a")]
        public static FontImageSource FileAlert => CreateImageSource("\ufa4a");

		[Description("fa4b")]
        public static FontImageSource FileAlertOutline => CreateImageSource("\ufa4b");

		[Description("fa4c")]
        public static FontImageSource FileUpload => CreateImageSource("\ufa4c");

		[Description("fa4d")]
        public static FontImageSource FileUploadOutline => CreateImageSource("\ufa4d");

		/// <summary>
		/// The Hand family runs seven entries, fa4e to fa54. There is a HandPointingLeft here but
		/// no Right form within this range.
		/// </summary>
		[Description("fa4e")]
        public static FontImageSource Hand => CreateImageSource("\ufa4e");

		[Description("fa4f")]
        public static FontImageSource HandOkay => CreateImageSource("\ufa4f");

		[Description("fa50")]
        public static FontImageSource HandPeace => CreateImageSource("\ufa50");

		[Description("fa51")]
        public static FontImageSource HandPeaceVariant => CreateImageSource("\ufa51");

		[Description("fa52")]
        public static FontImageSource HandPointingDown => CreateImageSource("\ufa52");

		[Description("fa53")]
        public static FontImageSource HandPointingLeft => CreateImageSource("\ufa53");

		[Description("fa54")]
        public static FontImageSource HandPointingUp => CreateImageSource("\ufa54");

		/// <summary>
		/// HeartMultiple and HeartMultipleOutline use fa55 and fa56.
		/// </summary>
		[Description("fa55")]
        public static FontImageSource HeartMultiple => CreateImageSource("\ufa55");

		[Description("fa56")]
        public static FontImageSource HeartMultipleOutline => CreateImageSource("\ufa56");

		[Description("fa57")]
        public static FontImageSource Horseshoe => CreateImageSource("\ufa57");

		/// <summary>
		/// Last entry: 0xfa58 − 0xf9a4 = 0xb4 = 180 steps, so 181 properties in total. fa58 is
		/// 64088 in decimal. These code points lie outside the surrogate range D800 to DFFF, so
		/// each string is a single UTF-16 char.
		/// </summary>
		[Description("fa58")]
        public static FontImageSource HumanFemaleBoy => CreateImageSource("\ufa58");
	}
}
