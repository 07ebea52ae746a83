/*
 * Maps names to glyph image sources for Xamarin.Forms. Each static property in FontImages passes a
 * one-character string to CreateImageSource, a member of FontImages, and returns the
 * FontImageSource it gives back. The characters run one by one from U+F628 to U+F6D9, which makes
 * 178 properties. Each property carries a Description attribute that holds the same code point as
 * four lowercase hex digits. No state is kept here, and every read of a property runs
 * CreateImageSource again.
 */
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp
{
    public static partial class FontImages
    {
        [System.ComponentModel.Description("f628")]
        public static FontImageSource Matrix => CreateImageSource("\uF628");
        /// <summary>
        /// Entries are ordered by code point, one step apart: F628, F629, F62A and so on. They are
        /// not ordered by name. SigmaLower at F62B sits between Mixcloud and SourceBranch, but
        /// Tune, Webhook and then AccountSettings show that names jump around. A new glyph belongs
        /// at its code point's place, not its alphabetical one.
        /// </summary>
        [System.ComponentModel.Description("f629")]
        public static FontImageSource Meteor => CreateImageSource("\uF629");
        [System.ComponentModel.Description("f62a")]
        public static FontImageSource Mixcloud => CreateImageSource("\uF62A");
        [System.ComponentModel.Description("f62b")]
        public static FontImageSource SigmaLower => CreateImageSource("\uF62B");
        [System.ComponentModel.Description("f62c")]
        public static FontImageSource SourceBranch => CreateImageSource("\uF62C");
        [System.ComponentModel.Description("f62d")]
        public static FontImageSource SourceMerge => CreateImageSource("\uF62D");
        [System.ComponentModel.Description("f62e")]
        public static FontImageSource Tune => CreateImageSource("\uF62E");
        [System.ComponentModel.Description("f62f")]
        public static FontImageSource Webhook => CreateImageSource("\uF62F");
        /// <summary>
        /// AccountSettings at F630 directly follows Webhook at F62F. This is a step of one where
        /// the low hex digit wraps from F to 0 and the next digit rises. The same wrap happens at
        /// F63F to F640, F64F to F650 and so on down the list, and no code point is skipped at any
        /// of them.
        /// </summary>
        [System.ComponentModel.Description("f630")]
        public static FontImageSource AccountSettings => CreateImageSource("\uF630");
        [System.ComponentModel.Description("f631")]
        public static FontImageSource AccountDetails => CreateImageSource("\uF631");
        [System.ComponentModel.Description("f632")]
        public static FontImageSource AppleKeyboardCaps => CreateImageSource("\uF632");
        [System.ComponentModel.Description("f633")]
        public static FontImageSource AppleKeyboardCommand => CreateImageSource("\uF633");
        [System.ComponentModel.Description("f634")]
        public static FontImageSource AppleKeyboardControl => CreateImageSource("\uF634");
        [System.ComponentModel.Description("f635")]
        public static FontImageSource AppleKeyboardOption => CreateImageSource("\uF635");
        [System.ComponentModel.Description("f636")]
        public static FontImageSource AppleKeyboardShift => CreateImageSource("\uF636");
        [System.ComponentModel.Description("f637")]
        public static FontImageSource BoxShadow => CreateImageSource("\uF637");
        /// <summary>
        /// Variants of one base name, such as Cards, CardsOutline and CardsPlayingOutline at F638
        /// to F63A, are separate properties with separate code points. Nothing derives one from
        /// another, and no field here shares a result between them. Removing or renaming the base
        /// leaves the variants unaffected.
        /// </summary>
        [System.ComponentModel.Description("f638")]
        public static FontImageSource Cards => CreateImageSource("\uF638");
        [System.ComponentModel.Description("f639")]
        public static FontImageSource CardsOutline => CreateImageSource("\uF639");
        [System.ComponentModel.Description("f63a")]
        public static FontImageSource CardsPlayingOutline => CreateImageSource("\uF63A");
        [System.ComponentModel.Description("f63b")]
        public static FontImageSource CheckboxMultipleBlankCircle => CreateImageSource("\uF63B");
        [System.ComponentModel.Description("f63c")]
        public static FontImageSource CheckboxMultipleBlankCircleOutline => CreateImageSource("\uF63C");
        [System.ComponentModel.Description("f63d")]
        public static FontImageSource CheckboxMultipleMarkedCircle => CreateImageSource("\uF63D");
        [System.ComponentModel.Description("f63e")]
        public static FontImageSource CheckboxMultipleMarkedCircleOutline => CreateImageSource("\uF63E");
        [System.ComponentModel.Description("f63f")]
        public static FontImageSource CloudSync => CreateImageSource("\uF63F");
        [System.ComponentModel.Description("f640")]
        public static FontImageSource Collage => CreateImageSource("\uF640");
        [System.ComponentModel.Description("f641")]
        public static FontImageSource DirectionsFork => CreateImageSource("\uF641");
        [System.ComponentModel.Description("f642")]
        public static FontImageSource EraserVariant => CreateImageSource("\uF642");
        [System.ComponentModel.Description("f643")]
        public static FontImageSource Face => CreateImageSource("\uF643");
        [System.ComponentModel.Description("f644")]
        public static FontImageSource FaceProfile => CreateImageSource("\uF644");
        [System.ComponentModel.Description("f645")]
        public static FontImageSource FileTree => CreateImageSource("\uF645");
        [System.ComponentModel.Description("f646")]
        public static FontImageSource FormatAnnotationPlus => CreateImageSource("\uF646");
        [System.ComponentModel.Description("f647")]
        public static FontImageSource GasCylinder => CreateImageSource("\uF647");
        [System.ComponentModel.Description("f648")]
        public static FontImageSource GreasePencil => CreateImageSource("\uF648");
        [System.ComponentModel.Description("f649")]
        public static FontImageSource HumanFemale => CreateImageSource("\uF649");
        [System.ComponentModel.Description("f64a")]
        public static FontImageSource HumanGreeting => CreateImageSource("\uF64A");
        [System.ComponentModel.Description("f64b")]
        public static FontImageSource HumanHandsdown => CreateImageSource("\uF64B");
        [System.ComponentModel.Description("f64c")]
        public static FontImageSource HumanHandsup => CreateImageSource("\uF64C");
        [System.ComponentModel.Description("f64d")]
        public static FontImageSource HumanMale => CreateImageSource("\uF64D");
        [System.ComponentModel.Description("f64e")]
        public static FontImageSource InformationVariant => CreateImageSource("\uF64E");
        [System.ComponentModel.Description("f64f")]
        public static FontImageSource LeadPencil => CreateImageSource("\uF64F");
        [System.ComponentModel.Description("f650")]
        public static FontImageSource MapMarkerMinus => CreateImageSource("\uF650");
        /// <summary>
        /// Every code point here lies in the Unicode Private Use Area, U+E000 to U+F8FF, which the
        /// standard leaves without assigned characters. What MapMarkerPlus at F651 shows is
        /// therefore whatever glyph the font in use for the image source puts in that slot. With a
        /// different font, the same string may draw another shape or a missing-glyph box.
        /// </summary>
        [System.ComponentModel.Description("f651")]
        public static FontImageSource MapMarkerPlus => CreateImageSource("\uF651");
        [System.ComponentModel.Description("f652")]
        public static FontImageSource Marker => CreateImageSource("\uF652");
        [System.ComponentModel.Description("f653")]
        public static FontImageSource MessagePlus => CreateImageSource("\uF653");
        [System.ComponentModel.Description("f654")]
        public static FontImageSource Microscope => CreateImageSource("\uF654");
        [System.ComponentModel.Description("f655")]
        public static FontImageSource MoveResize => CreateImageSource("\uF655");
        [System.ComponentModel.Description("f656")]
        public static FontImageSource MoveResizeVariant => CreateImageSource("\uF656");
        [System.ComponentModel.Description("f657")]
        public static FontImageSource PawOff => CreateImageSource("\uF657");
        [System.ComponentModel.Description("f658")]
        public static FontImageSource PhoneMinus => CreateImageSource("\uF658");
        [System.ComponentModel.Description("f659")]
        public static FontImageSource PhonePlus => CreateImageSource("\uF659");
        [System.ComponentModel.Description("f65a")]
        public static FontImageSource Pot => CreateImageSource("\uF65A");
        /// <summary>
        /// C# merges every declaration of a partial class into one type, so property names must be
        /// unique across all of FontImages. A second Pot or PotMix anywhere in the class would fail
        /// to compile. Code points get no such check, so two names could point at one character
        /// without any error.
        /// </summary>
        [System.ComponentModel.Description("f65b")]
        public static FontImageSource PotMix => CreateImageSource("\uF65B");
        [System.ComponentModel.Description("f65c")]
        public static FontImageSource SerialPort => CreateImageSource("\uF65C");
        [System.ComponentModel.Description("f65d")]
        public static FontImageSource ShapeCirclePlus => CreateImageSource("\uF65D");
        [System.ComponentModel.Description("f65e")]
        public static FontImageSource ShapePolygonPlus => CreateImageSource("\uF65E");
        [System.ComponentModel.Description("f65f")]
        public static FontImageSource ShapeRectanglePlus => CreateImageSource("\uF65F");
        [System.ComponentModel.Description("f660")]
        public static FontImageSource ShapeSquarePlus => CreateImageSource("\uF660");
        [System.ComponentModel.Description("f661")]
        public static FontImageSource SkipNextCircle => CreateImageSource("\uF661");
        [System.ComponentModel.Description("f662")]
        public static FontImageSource SkipNextCircleOutline => CreateImageSource("\uF662");
        [System.ComponentModel.Description("f663")]
        public static FontImageSource SkipPreviousCircle => CreateImageSource("\uF663");
        [System.ComponentModel.Description("f664")]
        public static FontImageSource SkipPreviousCircleOutline => CreateImageSource("\uF664");
        [System.ComponentModel.Description("f665")]
        public static FontImageSource Spray => CreateImageSource("\uF665");
        [System.ComponentModel.Description("f666")]
        public static FontImageSource StopCircle => CreateImageSource("\uF666");
        [System.ComponentModel.Description("f667")]
        public static FontImageSource StopCircleOutline => CreateImageSource("\uF667");
        [System.ComponentModel.Description("f668")]
        public static FontImageSource TestTube => CreateImageSource("\uF668");
        [System.ComponentModel.Description("f669")]
        public static FontImageSource TextShadow => CreateImageSource("\uF669");
        /// <summary>
        /// Because the class is static, there is no instance to configure. These properties are
        /// reached as FontImages.TuneVertical and the like, from code or from XAML through
        /// x:Static. Settings such as size or colour apply to the FontImageSource that comes back,
        /// not to this class.
        /// </summary>
        [System.ComponentModel.Description("f66a")]
        public static FontImageSource TuneVertical => CreateImageSource("\uF66A");
        [System.ComponentModel.Description("f66b")]
        public static FontImageSource CartOff => CreateImageSource("\uF66B");
        [System.ComponentModel.Description("f66c")]
        public static FontImageSource ChartGantt => CreateImageSource("\uF66C");
        [System.ComponentModel.Description("f66d")]
        public static FontImageSource ChartScatterplotHexbin => CreateImageSource("\uF66D");
        [System.ComponentModel.Description("f66e")]
        public static FontImageSource ChartTimeline => CreateImageSource("\uF66E");
        [System.ComponentModel.Description("f66f")]
        public static FontImageSource Discord => CreateImageSource("\uF66F");
        [System.ComponentModel.Description("f670")]
        public static FontImageSource FileRestore => CreateImageSource("\uF670");
        [System.ComponentModel.Description("f671")]
        public static FontImageSource LanguageC => CreateImageSource("\uF671");
        [System.ComponentModel.Description("f672")]
        public static FontImageSource LanguageCpp => CreateImageSource("\uF672");
        /// <summary>
        /// An expression-bodied property has no backing field. Reading Xaml at F673 twice calls
        /// CreateImageSource twice, and only CreateImageSource decides whether the two results are
        /// the same object. Code that compares image sources by reference should not assume two
        /// reads are equal.
        /// </summary>
        [System.ComponentModel.Description("f673")]
        public static FontImageSource Xaml => CreateImageSource("\uF673");
        [System.ComponentModel.Description("f674")]
        public static FontImageSource Bandcamp => CreateImageSource("\uF674");
        [System.ComponentModel.Description("f675")]
        public static FontImageSource CreditCardPlus => CreateImageSource("\uF675");
        [System.ComponentModel.Description("f676")]
        public static FontImageSource Itunes => CreateImageSource("\uF676");
        [System.ComponentModel.Description("f677")]
        public static FontImageSource BowTie => CreateImageSource("\uF677");
        [System.ComponentModel.Description("f678")]
        public static FontImageSource CalendarRange => CreateImageSource("\uF678");
        [System.ComponentModel.Description("f679")]
        public static FontImageSource CurrencyUsdOff => CreateImageSource("\uF679");
        [System.ComponentModel.Description("f67a")]
        public static FontImageSource FlashRedEye => CreateImageSource("\uF67A");
        [System.ComponentModel.Description("f67b")]
        public static FontImageSource Oar => CreateImageSource("\uF67B");
        [System.ComponentModel.Description("f67c")]
        public static FontImageSource Piano => CreateImageSource("\uF67C");
        [System.ComponentModel.Description("f67d")]
        public static FontImageSource WeatherLightningRainy => CreateImageSource("\uF67D");
        [System.ComponentModel.Description("f67e")]
        public static FontImageSource WeatherSnowyRainy => CreateImageSource("\uF67E");
        [System.ComponentModel.Description("f67f")]
        public static FontImageSource YinYang => CreateImageSource("\uF67F");
        /// <summary>
        /// The run has no gaps. F6D9 minus F628 is 0xB1, or 177 steps, which gives 178 entries.
        /// TowerBeach at F680 is 0x58, or 88, steps from the start, making it entry 89. A skipped
        /// or misplaced entry breaks this arithmetic, so it is a quick way to find a line out of
        /// sequence.
        /// </summary>
        [System.ComponentModel.Description("f680")]
        public static FontImageSource TowerBeach => CreateImageSource("\uF680");
        [System.ComponentModel.Description("f681")]
        public static FontImageSource TowerFire => CreateImageSource("\uF681");
        [System.ComponentModel.Description("f682")]
        public static FontImageSource DeleteCircle => CreateImageSource("\uF682");
        [System.ComponentModel.Description("f683")]
        public static FontImageSource Dna => CreateImageSource("\uF683");
        [System.ComponentModel.Description("f684")]
        public static FontImageSource Hamburger => CreateImageSource("\uF684");
        [System.ComponentModel.Description("f685")]
        public static FontImageSource Gondola => CreateImageSource("\uF685");
        [System.ComponentModel.Description("f686")]
        public static FontImageSource Inbox => CreateImageSource("\uF686");
        [System.ComponentModel.Description("f687")]
        public static FontImageSource ReorderHorizontal => CreateImageSource("\uF687");
        [System.ComponentModel.Description("f688")]
        public static FontImageSource ReorderVertical => CreateImageSource("\uF688");
        [System.ComponentModel.Description("f689")]
        public static FontImageSource ShieldHome => CreateImageSource("\uF689");
        [System.ComponentModel.Description("f68a")]
        public static FontImageSource TagHeart => CreateImageSource("\uF68A");
        [System.ComponentModel.Description("f68b")]
        public static FontImageSource Skull => CreateImageSource("\uF68B");
        [System.ComponentModel.Description("f68c")]
        public static FontImageSource Solid => CreateImageSource("\uF68C");
        /// <summary>
        /// The Description attribute comes from System.ComponentModel and only stores its string;
        /// it has no effect on what CreateImageSource receives. Reading it through reflection, for
        /// example with GetCustomAttribute on the property info for AlarmSnooze, returns f68d.
        /// Nothing in this class reads the attribute itself.
        /// </summary>
        [System.ComponentModel.Description("f68d")]
        public static FontImageSource AlarmSnooze => CreateImageSource("\uF68D");
        [System.ComponentModel.Description("f68e")]
        public static FontImageSource BabyBuggy => CreateImageSource("\uF68E");
        [System.ComponentModel.Description("f68f")]
        public static FontImageSource BeakerOutline => CreateImageSource("\uF68F");
        [System.ComponentModel.Description("f690")]
        public static FontImageSource Bomb => CreateImageSource("\uF690");
        [System.ComponentModel.Description("f691")]
        public static FontImageSource CalendarQuestion => CreateImageSource("\uF691");
        [System.ComponentModel.Description("f692")]
        public static FontImageSource CameraBurst => CreateImageSource("\uF692");
        [System.ComponentModel.Description("f693")]
        public static FontImageSource CodeTagsCheck => CreateImageSource("\uF693");
        [System.ComponentModel.Description("f694")]
        public static FontImageSource Coins => CreateImageSource("\uF694");
        [System.ComponentModel.Description("f695")]
        public static FontImageSource CropRotate => CreateImageSource("\uF695");
        [System.ComponentModel.Description("f696")]
        public static FontImageSource DeveloperBoard => CreateImageSource("\uF696");
        [System.ComponentModel.Description("f697")]
        public static FontImageSource DoNotDisturb => CreateImageSource("\uF697");
        [System.ComponentModel.Description("f698")]
        public static FontImageSource DoNotDisturbOff => CreateImageSource("\uF698");
        [System.ComponentModel.Description("f699")]
        public static FontImageSource Douban => CreateImageSource("\uF699");
        [System.ComponentModel.Description("f69a")]
        public static FontImageSource EmoticonDeadOutline => CreateImageSource("\uF69A");
        [System.ComponentModel.Description("f69b")]
        public static FontImageSource EmoticonExcitedOutline => CreateImageSource("\uF69B");
        [System.ComponentModel.Description("f69c")]
        public static FontImageSource FolderStar => CreateImageSource("\uF69C");
        [System.ComponentModel.Description("f69d")]
        public static FontImageSource FormatColorText => CreateImageSource("\uF69D");
        [System.ComponentModel.Description("f69e")]
        public static FontImageSource FormatSection => CreateImageSource("\uF69E");
        [System.ComponentModel.Description("f69f")]
        public static FontImageSource Gradient => CreateImageSource("\uF69F");
        /// <summary>
        /// Name suffixes such as Outline, Off, Variant, Plus and Minus mark related glyphs, as with
        /// HomeOutline at F6A0, or MessageBulleted and MessageBulletedOff at F6A1 and F6A2. The
        /// pairing exists only in the names. The characters are just numbers one apart, and nothing
        /// enforces the pattern.
        /// </summary>
        [System.ComponentModel.Description("f6a0")]
        public static FontImageSource HomeOutline => CreateImageSource("\uF6A0");
        [System.ComponentModel.Description("f6a1")]
        public static FontImageSource MessageBulleted => CreateImageSource("\uF6A1");
        [System.ComponentModel.Description("f6a2")]
        public static FontImageSource MessageBulletedOff => CreateImageSource("\uF6A2");
        [System.ComponentModel.Description("f6a3")]
        public static FontImageSource Nuke => CreateImageSource("\uF6A3");
        [System.ComponentModel.Description("f6a4")]
        public static FontImageSource PowerPlug => CreateImageSource("\uF6A4");
        [System.ComponentModel.Description("f6a5")]
        public static FontImageSource PowerPlugOff => CreateImageSource("\uF6A5");
        [System.ComponentModel.Description("f6a6")]
        public static FontImageSource Publish => CreateImageSource("\uF6A6");
        [System.ComponentModel.Description("f6a7")]
        public static FontImageSource RestoreClock => CreateImageSource("\uF6A7");
        [System.ComponentModel.Description("f6a8")]
        public static FontImageSource Robot => CreateImageSource("\uF6A8");
        /// <summary>
        /// FormatRotate90 keeps its digits at the end because a C# identifier may contain digits
        /// but may not begin with one. A new entry whose natural name starts with a number needs a
        /// word in front before it will compile.
        /// </summary>
        [System.ComponentModel.Description("f6a9")]
        public static FontImageSource FormatRotate90 => CreateImageSource("\uF6A9");
        [System.ComponentModel.Description("f6aa")]
        public static FontImageSource Scanner => CreateImageSource("\uF6AA");
        [System.ComponentModel.Description("f6ab")]
        public static FontImageSource Subway => CreateImageSource("\uF6AB");
        [System.ComponentModel.Description("f6ac")]
        public static FontImageSource TimerSandEmpty => CreateImageSource("\uF6AC");
        [System.ComponentModel.Description("f6ad")]
        public static FontImageSource TransitTransfer => CreateImageSource("\uF6AD");
        [System.ComponentModel.Description("f6ae")]
        public static FontImageSource Unity => CreateImageSource("\uF6AE");
        [System.ComponentModel.Description("f6af")]
        public static FontImageSource Update => CreateImageSource("\uF6AF");
        [System.ComponentModel.Description("f6b0")]
        public static FontImageSource WatchVibrate => CreateImageSource("\uF6B0");
        [System.ComponentModel.Description("f6b1")]
        public static FontImageSource Angular => CreateImageSource("\uF6B1");
        [System.ComponentModel.Description("f6b2")]
        public static FontImageSource Dolby => CreateImageSource("\uF6B2");
        [System.ComponentModel.Description("f6b3")]
        public static FontImageSource Emby => CreateImageSource("\uF6B3");
        [System.ComponentModel.Description("f6b4")]
        public static FontImageSource Lamp => CreateImageSource("\uF6B4");
        [System.ComponentModel.Description("f6b5")]
        public static FontImageSource MenuDownOutline => CreateImageSource("\uF6B5");
        [System.ComponentModel.Description("f6b6")]
        public static FontImageSource MenuUpOutline => CreateImageSource("\uF6B6");
        [System.ComponentModel.Description("f6b7")]
        public static FontImageSource NoteMultiple => CreateImageSource("\uF6B7");
        [System.ComponentModel.Description("f6b8")]
        public static FontImageSource NoteMultipleOutline => CreateImageSource("\uF6B8");
        [System.ComponentModel.Description("f6b9")]
        public static FontImageSource Plex => CreateImageSource("\uF6B9");
        /// <summary>
        /// ShieldAirplane at F6BA is followed by AccountEdit at F6BB, while AccountSettings and
        /// AccountDetails sit back at F630 and F631. Related names are spread across the range, so
        /// a search for all icons with one prefix has to cover the whole list, not one block.
        /// </summary>
        [System.ComponentModel.Description("f6ba")]
        public static FontImageSource ShieldAirplane => CreateImageSource("\uF6BA");
        [System.ComponentModel.Description("f6bb")]
        public static FontImageSource AccountEdit => CreateImageSource("\uF6BB");
        [System.ComponentModel.Description("f6bc")]
        public static FontImageSource AlertDecagram => CreateImageSource("\uF6BC");
        [System.ComponentModel.Description("f6bd")]
        public static FontImageSource AllInclusive => CreateImageSource("\uF6BD");
        [System.ComponentModel.Description("f6be")]
        public static FontImageSource Angularjs => CreateImageSource("\uF6BE");
        [System.ComponentModel.Description("f6bf")]
        public static FontImageSource ArrowDownBox => CreateImageSource("\uF6BF");
        [System.ComponentModel.Description("f6c0")]
        public static FontImageSource ArrowLeftBox => CreateImageSource("\uF6C0");
        [System.ComponentModel.Description("f6c1")]
        public static FontImageSource ArrowRightBox => CreateImageSource("\uF6C1");
        [System.ComponentModel.Description("f6c2")]
        public static FontImageSource ArrowUpBox => CreateImageSource("\uF6C2");
        [System.ComponentModel.Description("f6c3")]
        public static FontImageSource Asterisk => CreateImageSource("\uF6C3");
        [System.ComponentModel.Description("f6c4")]
        public static FontImageSource BombOff => CreateImageSource("\uF6C4");
        [System.ComponentModel.Description("f6c5")]
        public static FontImageSource Bootstrap => CreateImageSource("\uF6C5");
        [System.ComponentModel.Description("f6c6")]
        public static FontImageSource CardsVariant => CreateImageSource("\uF6C6");
        [System.ComponentModel.Description("f6c7")]
        public static FontImageSource ClipboardFlow => CreateImageSource("\uF6C7");
        [System.ComponentModel.Description("f6c8")]
        public static FontImageSource CloseOutline => CreateImageSource("\uF6C8");
        /// <summary>
        /// Where the low digit is a letter, as with CoffeeOutline at F6C9 followed by Contacts at
        /// F6CA, the escape uses uppercase A to F and the Description uses lowercase a to f. Both
        /// spell the same value; 0xF6CA is 63178 in decimal, the number the single char holds.
        /// </summary>
        [System.ComponentModel.Description("f6c9")]
        public static FontImageSource CoffeeOutline => CreateImageSource("\uF6C9");
        [System.ComponentModel.Description("f6ca")]
        public static FontImageSource Contacts => CreateImageSource("\uF6CA");
        [System.ComponentModel.Description("f6cb")]
        public static FontImageSource DeleteEmpty => CreateImageSource("\uF6CB");
        [System.ComponentModel.Description("f6cc")]
        public static FontImageSource EarthBox => CreateImageSource("\uF6CC");
        [System.ComponentModel.Description("f6cd")]
        public static FontImageSource EarthBoxOff => CreateImageSource("\uF6CD");
        [System.ComponentModel.Description("f6ce")]
        public static FontImageSource EmailAlert => CreateImageSource("\uF6CE");
        [System.ComponentModel.Description("f6cf")]
        public static FontImageSource EyeOutline => CreateImageSource("\uF6CF");
        [System.ComponentModel.Description("f6d0")]
        public static FontImageSource EyeOffOutline => CreateImageSource("\uF6D0");
        [System.ComponentModel.Description("f6d1")]
        public static FontImageSource FastForwardOutline => CreateImageSource("\uF6D1");
        [System.ComponentModel.Description("f6d2")]
        public static FontImageSource Feather => CreateImageSource("\uF6D2");
        [System.ComponentModel.Description("f6d3")]
        public static FontImageSource FindReplace => CreateImageSource("\uF6D3");
        [System.ComponentModel.Description("f6d4")]
        public static FontImageSource FlashOutline => CreateImageSource("\uF6D4");
        [System.ComponentModel.Description("f6d5")]
        public static FontImageSource FormatFont => CreateImageSource("\uF6D5");
        [System.ComponentModel.Description("f6d6")]
        public static FontImageSource FormatPageBreak => CreateImageSource("\uF6D6");
        [System.ComponentModel.Description("f6d7")]
        public static FontImageSource FormatPilcrow => CreateImageSource("\uF6D7");
        [System.ComponentModel.Description("f6d8")]
        public static FontImageSource Garage => CreateImageSource("\uF6D8");
        /// <summary>
        /// GarageOpen at F6D9 is the last entry, so an added glyph at F6DA would come next in
        /// sequence. It would need a Description of f6da and a property name that is not already
        /// used anywhere in FontImages.
        /// </summary>
        [System.ComponentModel.Description("f6d9")]
        public static FontImageSource GarageOpen => CreateImageSource("\uF6D9");
    }
}
