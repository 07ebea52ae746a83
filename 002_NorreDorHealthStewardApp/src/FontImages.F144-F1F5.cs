/*
 * Exposes a contiguous run of icon-font glyphs, code points U+F144 through U+F1F5, as named static
 * FontImageSource properties that Xamarin.Forms views can use wherever an ImageSource is accepted.
 * Every property is an expression-bodied getter that passes a one-character string holding its
 * code point to CreateImageSource, a helper not declared here, so each read runs that helper again
 * and any font, size or colour settings come from it. Each property also carries a Description
 * attribute that repeats the same code point as lowercase hex, which reflection-based code can
 * read back to map a property to its glyph. The properties share no state and need no call order.
 */
using System;
using System.ComponentModel;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp
{
    public static partial class FontImages
    {
        [System.ComponentModel.Description("f144")]
        public static FontImageSource Church => CreateImageSource("\uF144");

        [System.ComponentModel.Description("f145")]
        public static FontImageSource CiscoWebex => CreateImageSource("\uF145");

        [System.ComponentModel.Description("f146")]
        public static FontImageSource City => CreateImageSource("\uF146");

        [System.ComponentModel.Description("f147")]
        public static FontImageSource Clipboard => CreateImageSource("\uF147");

        [System.ComponentModel.Description("f148")]
        public static FontImageSource ClipboardAccount => CreateImageSource("\uF148");

        [System.ComponentModel.Description("f149")]
        public static FontImageSource ClipboardAlert => CreateImageSource("\uF149");

        [System.ComponentModel.Description("f14a")]
        public static FontImageSource ClipboardArrowDown => CreateImageSource("\uF14A");

        [System.ComponentModel.Description("f14b")]
        public static FontImageSource ClipboardArrowLeft => CreateImageSource("\uF14B");

        [System.ComponentModel.Description("f14c")]
        public static FontImageSource ClipboardCheck => CreateImageSource("\uF14C");

        [System.ComponentModel.Description("f14d")]
        public static FontImageSource ClipboardOutline => CreateImageSource("\uF14D");

        [System.ComponentModel.Description("f14e")]
        public static FontImageSource ClipboardText => CreateImageSource("\uF14E");

        [System.ComponentModel.Description("f14f")]
        public static FontImageSource Clippy => CreateImageSource("\uF14F");

        /// <summary>
        /// Members follow code-point order, not alphabetical order: ClockOutline at F150 comes
        /// before ClockEnd at F151, so a missing or misplaced icon is easier to find by its hex
        /// value than by its name.
        /// </summary>
        [System.ComponentModel.Description("f150")]
        public static FontImageSource ClockOutline => CreateImageSource("\uF150");

        [System.ComponentModel.Description("f151")]
        public static FontImageSource ClockEnd => CreateImageSource("\uF151");

        [System.ComponentModel.Description("f152")]
        public static FontImageSource ClockFast => CreateImageSource("\uF152");

        [System.ComponentModel.Description("f153")]
        public static FontImageSource ClockIn => CreateImageSource("\uF153");

        [System.ComponentModel.Description("f154")]
        public static FontImageSource ClockOut => CreateImageSource("\uF154");

        [System.ComponentModel.Description("f155")]
        public static FontImageSource ClockStart => CreateImageSource("\uF155");

        /// <summary>
        /// FontImages is static, so Close is reached as FontImages.Close in C#, or in XAML through
        /// an x:Static markup extension with the class's namespace mapped to a prefix.
        /// </summary>
        [System.ComponentModel.Description("f156")]
        public static FontImageSource Close => CreateImageSource("\uF156");

        [System.ComponentModel.Description("f157")]
        public static FontImageSource CloseBox => CreateImageSource("\uF157");

        [System.ComponentModel.Description("f158")]
        public static FontImageSource CloseBoxOutline => CreateImageSource("\uF158");

        [System.ComponentModel.Description("f159")]
        public static FontImageSource CloseCircle => CreateImageSource("\uF159");

        [System.ComponentModel.Description("f15a")]
        public static FontImageSource CloseCircleOutline => CreateImageSource("\uF15A");

        [System.ComponentModel.Description("f15b")]
        public static FontImageSource CloseNetwork => CreateImageSource("\uF15B");

        [System.ComponentModel.Description("f15c")]
        public static FontImageSource CloseOctagon => CreateImageSource("\uF15C");

        [System.ComponentModel.Description("f15d")]
        public static FontImageSource CloseOctagonOutline => CreateImageSource("\uF15D");

        [System.ComponentModel.Description("f15e")]
        public static FontImageSource ClosedCaption => CreateImageSource("\uF15E");

        [System.ComponentModel.Description("f15f")]
        public static FontImageSource Cloud => CreateImageSource("\uF15F");

        [System.ComponentModel.Description("f160")]
        public static FontImageSource CloudCheck => CreateImageSource("\uF160");

        [System.ComponentModel.Description("f161")]
        public static FontImageSource CloudCircle => CreateImageSource("\uF161");

        /// <summary>
        /// Callers bind to the property name and never see the code point, so changing the escape
        /// here silently swaps the icon everywhere CloudDownload is used, while renaming the
        /// property breaks every caller at compile time.
        /// </summary>
        [System.ComponentModel.Description("f162")]
        public static FontImageSource CloudDownload => CreateImageSource("\uF162");

        [System.ComponentModel.Description("f163")]
        public static FontImageSource CloudOutline => CreateImageSource("\uF163");

        [System.ComponentModel.Description("f164")]
        public static FontImageSource CloudOffOutline => CreateImageSource("\uF164");

        [System.ComponentModel.Description("f165")]
        public static FontImageSource CloudPrint => CreateImageSource("\uF165");

        [System.ComponentModel.Description("f166")]
        public static FontImageSource CloudPrintOutline => CreateImageSource("\uF166");

        [System.ComponentModel.Description("f167")]
        public static FontImageSource CloudUpload => CreateImageSource("\uF167");

        [System.ComponentModel.Description("f168")]
        public static FontImageSource CodeArray => CreateImageSource("\uF168");

        [System.ComponentModel.Description("f169")]
        public static FontImageSource CodeBraces => CreateImageSource("\uF169");

        [System.ComponentModel.Description("f16a")]
        public static FontImageSource CodeBrackets => CreateImageSource("\uF16A");

        [System.ComponentModel.Description("f16b")]
        public static FontImageSource CodeEqual => CreateImageSource("\uF16B");

        [System.ComponentModel.Description("f16c")]
        public static FontImageSource CodeGreaterThan => CreateImageSource("\uF16C");

        [System.ComponentModel.Description("f16d")]
        public static FontImageSource CodeGreaterThanOrEqual => CreateImageSource("\uF16D");

        [System.ComponentModel.Description("f16e")]
        public static FontImageSource CodeLessThan => CreateImageSource("\uF16E");

        [System.ComponentModel.Description("f16f")]
        public static FontImageSource CodeLessThanOrEqual => CreateImageSource("\uF16F");

        [System.ComponentModel.Description("f170")]
        public static FontImageSource CodeNotEqual => CreateImageSource("\uF170");

        [System.ComponentModel.Description("f171")]
        public static FontImageSource CodeNotEqualVariant => CreateImageSource("\uF171");

        [System.ComponentModel.Description("f172")]
        public static FontImageSource CodeParentheses => CreateImageSource("\uF172");

        [System.ComponentModel.Description("f173")]
        public static FontImageSource CodeString => CreateImageSource("\uF173");

        [System.ComponentModel.Description("f174")]
        public static FontImageSource CodeTags => CreateImageSource("\uF174");

        [System.ComponentModel.Description("f175")]
        public static FontImageSource Codepen => CreateImageSource("\uF175");

        [System.ComponentModel.Description("f176")]
        public static FontImageSource Coffee => CreateImageSource("\uF176");

        [System.ComponentModel.Description("f177")]
        public static FontImageSource CoffeeToGo => CreateImageSource("\uF177");

        /// <summary>
        /// Neighbouring properties differ by exactly one code point; Coin at 0xF178 sits 0x34, or
        /// 52, steps above Church at 0xF144, making it the 53rd member.
        /// </summary>
        [System.ComponentModel.Description("f178")]
        public static FontImageSource Coin => CreateImageSource("\uF178");

        [System.ComponentModel.Description("f179")]
        public static FontImageSource ColorHelper => CreateImageSource("\uF179");

        [System.ComponentModel.Description("f17a")]
        public static FontImageSource Comment => CreateImageSource("\uF17A");

        [System.ComponentModel.Description("f17b")]
        public static FontImageSource CommentAccount => CreateImageSource("\uF17B");

        [System.ComponentModel.Description("f17c")]
        public static FontImageSource CommentAccountOutline => CreateImageSource("\uF17C");

        [System.ComponentModel.Description("f17d")]
        public static FontImageSource CommentAlert => CreateImageSource("\uF17D");

        [System.ComponentModel.Description("f17e")]
        public static FontImageSource CommentAlertOutline => CreateImageSource("\uF17E");

        [System.ComponentModel.Description("f17f")]
        public static FontImageSource CommentCheck => CreateImageSource("\uF17F");

        [System.ComponentModel.Description("f180")]
        public static FontImageSource CommentCheckOutline => CreateImageSource("\uF180");

        [System.ComponentModel.Description("f181")]
        public static FontImageSource CommentMultipleOutline => CreateImageSource("\uF181");

        [System.ComponentModel.Description("f182")]
        public static FontImageSource CommentOutline => CreateImageSource("\uF182");

        [System.ComponentModel.Description("f183")]
        public static FontImageSource CommentPlusOutline => CreateImageSource("\uF183");

        [System.ComponentModel.Description("f184")]
        public static FontImageSource CommentProcessing => CreateImageSource("\uF184");

        [System.ComponentModel.Description("f185")]
        public static FontImageSource CommentProcessingOutline => CreateImageSource("\uF185");

        [System.ComponentModel.Description("f186")]
        public static FontImageSource CommentQuestionOutline => CreateImageSource("\uF186");

        [System.ComponentModel.Description("f187")]
        public static FontImageSource CommentRemoveOutline => CreateImageSource("\uF187");

        [System.ComponentModel.Description("f188")]
        public static FontImageSource CommentText => CreateImageSource("\uF188");

        [System.ComponentModel.Description("f189")]
        public static FontImageSource CommentTextOutline => CreateImageSource("\uF189");

        [System.ComponentModel.Description("f18a")]
        public static FontImageSource Compare => CreateImageSource("\uF18A");

        [System.ComponentModel.Description("f18b")]
        public static FontImageSource Compass => CreateImageSource("\uF18B");

        [System.ComponentModel.Description("f18c")]
        public static FontImageSource CompassOutline => CreateImageSource("\uF18C");

        /// <summary>
        /// Inside FontImages, an unqualified Console now resolves to this property, not to the
        /// System.Console class, so code added to any part of this partial class that needs the
        /// standard console must write System.Console.
        /// </summary>
        [System.ComponentModel.Description("f18d")]
        public static FontImageSource Console => CreateImageSource("\uF18D");

        [System.ComponentModel.Description("f18e")]
        public static FontImageSource ContactMail => CreateImageSource("\uF18E");

        [System.ComponentModel.Description("f18f")]
        public static FontImageSource ContentCopy => CreateImageSource("\uF18F");

        [System.ComponentModel.Description("f190")]
        public static FontImageSource ContentCut => CreateImageSource("\uF190");

        [System.ComponentModel.Description("f191")]
        public static FontImageSource ContentDuplicate => CreateImageSource("\uF191");

        [System.ComponentModel.Description("f192")]
        public static FontImageSource ContentPaste => CreateImageSource("\uF192");

        [System.ComponentModel.Description("f193")]
        public static FontImageSource ContentSave => CreateImageSource("\uF193");

        [System.ComponentModel.Description("f194")]
        public static FontImageSource ContentSaveAll => CreateImageSource("\uF194");

        [System.ComponentModel.Description("f195")]
        public static FontImageSource Contrast => CreateImageSource("\uF195");

        [System.ComponentModel.Description("f196")]
        public static FontImageSource ContrastBox => CreateImageSource("\uF196");

        [System.ComponentModel.Description("f197")]
        public static FontImageSource ContrastCircle => CreateImageSource("\uF197");

        [System.ComponentModel.Description("f198")]
        public static FontImageSource Cookie => CreateImageSource("\uF198");

        [System.ComponentModel.Description("f199")]
        public static FontImageSource Counter => CreateImageSource("\uF199");

        [System.ComponentModel.Description("f19a")]
        public static FontImageSource Cow => CreateImageSource("\uF19A");

        [System.ComponentModel.Description("f19b")]
        public static FontImageSource CreditCard => CreateImageSource("\uF19B");

        [System.ComponentModel.Description("f19c")]
        public static FontImageSource CreditCardMultiple => CreateImageSource("\uF19C");

        [System.ComponentModel.Description("f19d")]
        public static FontImageSource CreditCardScan => CreateImageSource("\uF19D");

        [System.ComponentModel.Description("f19e")]
        public static FontImageSource Crop => CreateImageSource("\uF19E");

        [System.ComponentModel.Description("f19f")]
        public static FontImageSource CropFree => CreateImageSource("\uF19F");

        /// <summary>
        /// CropLandscape at 0xF1A0 is 0x5C, or 92, steps above the first code point here, so it is
        /// the 93rd property; this offset arithmetic holds only because the run below has no gaps.
        /// </summary>
        [System.ComponentModel.Description("f1a0")]
        public static FontImageSource CropLandscape => CreateImageSource("\uF1A0");

        [System.ComponentModel.Description("f1a1")]
        public static FontImageSource CropPortrait => CreateImageSource("\uF1A1");

        [System.ComponentModel.Description("f1a2")]
        public static FontImageSource CropSquare => CreateImageSource("\uF1A2");

        [System.ComponentModel.Description("f1a3")]
        public static FontImageSource Crosshairs => CreateImageSource("\uF1A3");

        [System.ComponentModel.Description("f1a4")]
        public static FontImageSource CrosshairsGps => CreateImageSource("\uF1A4");

        [System.ComponentModel.Description("f1a5")]
        public static FontImageSource Crown => CreateImageSource("\uF1A5");

        [System.ComponentModel.Description("f1a6")]
        public static FontImageSource Cube => CreateImageSource("\uF1A6");

        [System.ComponentModel.Description("f1a7")]
        public static FontImageSource CubeOutline => CreateImageSource("\uF1A7");

        [System.ComponentModel.Description("f1a8")]
        public static FontImageSource CubeSend => CreateImageSource("\uF1A8");

        [System.ComponentModel.Description("f1a9")]
        public static FontImageSource CubeUnfolded => CreateImageSource("\uF1A9");

        [System.ComponentModel.Description("f1aa")]
        public static FontImageSource Cup => CreateImageSource("\uF1AA");

        [System.ComponentModel.Description("f1ab")]
        public static FontImageSource CupWater => CreateImageSource("\uF1AB");

        [System.ComponentModel.Description("f1ac")]
        public static FontImageSource CurrencyBtc => CreateImageSource("\uF1AC");

        [System.ComponentModel.Description("f1ad")]
        public static FontImageSource CurrencyEur => CreateImageSource("\uF1AD");

        [System.ComponentModel.Description("f1ae")]
        public static FontImageSource CurrencyGbp => CreateImageSource("\uF1AE");

        [System.ComponentModel.Description("f1af")]
        public static FontImageSource CurrencyInr => CreateImageSource("\uF1AF");

        [System.ComponentModel.Description("f1b0")]
        public static FontImageSource CurrencyNgn => CreateImageSource("\uF1B0");

        [System.ComponentModel.Description("f1b1")]
        public static FontImageSource CurrencyRub => CreateImageSource("\uF1B1");

        [System.ComponentModel.Description("f1b2")]
        public static FontImageSource CurrencyTry => CreateImageSource("\uF1B2");

        /// <summary>
        /// Property names must be unique across every part of the partial class, so a second
        /// CurrencyUsd anywhere else is a compile-time error, whereas a second property with the
        /// same code point is not.
        /// </summary>
        [System.ComponentModel.Description("f1b3")]
        public static FontImageSource CurrencyUsd => CreateImageSource("\uF1B3");

        [System.ComponentModel.Description("f1b4")]
        public static FontImageSource CursorDefault => CreateImageSource("\uF1B4");

        [System.ComponentModel.Description("f1b5")]
        public static FontImageSource CursorDefaultOutline => CreateImageSource("\uF1B5");

        [System.ComponentModel.Description("f1b6")]
        public static FontImageSource CursorMove => CreateImageSource("\uF1B6");

        [System.ComponentModel.Description("f1b7")]
        public static FontImageSource CursorPointer => CreateImageSource("\uF1B7");

        [System.ComponentModel.Description("f1b8")]
        public static FontImageSource Database => CreateImageSource("\uF1B8");

        [System.ComponentModel.Description("f1b9")]
        public static FontImageSource DatabaseMinus => CreateImageSource("\uF1B9");

        [System.ComponentModel.Description("f1ba")]
        public static FontImageSource DatabasePlus => CreateImageSource("\uF1BA");

        [System.ComponentModel.Description("f1bb")]
        public static FontImageSource DebugStepInto => CreateImageSource("\uF1BB");

        [System.ComponentModel.Description("f1bc")]
        public static FontImageSource DebugStepOut => CreateImageSource("\uF1BC");

        [System.ComponentModel.Description("f1bd")]
        public static FontImageSource DebugStepOver => CreateImageSource("\uF1BD");

        [System.ComponentModel.Description("f1be")]
        public static FontImageSource DecimalDecrease => CreateImageSource("\uF1BE");

        [System.ComponentModel.Description("f1bf")]
        public static FontImageSource DecimalIncrease => CreateImageSource("\uF1BF");

        /// <summary>
        /// Whether repeated reads of Delete return one shared object or fresh ones depends on
        /// CreateImageSource; if it shares one, setting Color or Size on the result changes the
        /// icon for every other user too.
        /// </summary>
        [System.ComponentModel.Description("f1c0")]
        public static FontImageSource Delete => CreateImageSource("\uF1C0");

        [System.ComponentModel.Description("f1c1")]
        public static FontImageSource DeleteVariant => CreateImageSource("\uF1C1");

        [System.ComponentModel.Description("f1c2")]
        public static FontImageSource Delta => CreateImageSource("\uF1C2");

        [System.ComponentModel.Description("f1c3")]
        public static FontImageSource Deskphone => CreateImageSource("\uF1C3");

        [System.ComponentModel.Description("f1c4")]
        public static FontImageSource DesktopMac => CreateImageSource("\uF1C4");

        [System.ComponentModel.Description("f1c5")]
        public static FontImageSource DesktopTower => CreateImageSource("\uF1C5");

        [System.ComponentModel.Description("f1c6")]
        public static FontImageSource Details => CreateImageSource("\uF1C6");

        [System.ComponentModel.Description("f1c7")]
        public static FontImageSource Deviantart => CreateImageSource("\uF1C7");

        [System.ComponentModel.Description("f1c8")]
        public static FontImageSource DiamondStone => CreateImageSource("\uF1C8");

        /// <summary>
        /// Creation sits at F1C9 among names starting with D, another case where the code point,
        /// not the name, fixes a member's position in this list.
        /// </summary>
        [System.ComponentModel.Description("f1c9")]
        public static FontImageSource Creation => CreateImageSource("\uF1C9");

        /// <summary>
        /// Dice1 to Dice6 occupy six consecutive code points, F1CA through F1CF, and so differ only
        /// in the escape passed to CreateImageSource.
        /// </summary>
        [System.ComponentModel.Description("f1ca")]
        public static FontImageSource Dice1 => CreateImageSource("\uF1CA");

        [System.ComponentModel.Description("f1cb")]
        public static FontImageSource Dice2 => CreateImageSource("\uF1CB");

        [System.ComponentModel.Description("f1cc")]
        public static FontImageSource Dice3 => CreateImageSource("\uF1CC");

        [System.ComponentModel.Description("f1cd")]
        public static FontImageSource Dice4 => CreateImageSource("\uF1CD");

        [System.ComponentModel.Description("f1ce")]
        public static FontImageSource Dice5 => CreateImageSource("\uF1CE");

        [System.ComponentModel.Description("f1cf")]
        public static FontImageSource Dice6 => CreateImageSource("\uF1CF");

        [System.ComponentModel.Description("f1d0")]
        public static FontImageSource Directions => CreateImageSource("\uF1D0");

        [System.ComponentModel.Description("f1d1")]
        public static FontImageSource DiscAlert => CreateImageSource("\uF1D1");

        [System.ComponentModel.Description("f1d2")]
        public static FontImageSource Disqus => CreateImageSource("\uF1D2");

        [System.ComponentModel.Description("f1d3")]
        public static FontImageSource DisqusOutline => CreateImageSource("\uF1D3");

        [System.ComponentModel.Description("f1d4")]
        public static FontImageSource Division => CreateImageSource("\uF1D4");

        [System.ComponentModel.Description("f1d5")]
        public static FontImageSource DivisionBox => CreateImageSource("\uF1D5");

        [System.ComponentModel.Description("f1d6")]
        public static FontImageSource Dns => CreateImageSource("\uF1D6");

        [System.ComponentModel.Description("f1d7")]
        public static FontImageSource Domain => CreateImageSource("\uF1D7");

        /// <summary>
        /// A loop over typeof(FontImages).GetProperties(BindingFlags.Public | BindingFlags.Static)
        /// reaches DotsHorizontal and every other property declared here, together with any public
        /// static properties declared in other parts of the partial class.
        /// </summary>
        [System.ComponentModel.Description("f1d8")]
        public static FontImageSource DotsHorizontal => CreateImageSource("\uF1D8");

        [System.ComponentModel.Description("f1d9")]
        public static FontImageSource DotsVertical => CreateImageSource("\uF1D9");

        [System.ComponentModel.Description("f1da")]
        public static FontImageSource Download => CreateImageSource("\uF1DA");

        [System.ComponentModel.Description("f1db")]
        public static FontImageSource Drag => CreateImageSource("\uF1DB");

        [System.ComponentModel.Description("f1dc")]
        public static FontImageSource DragHorizontal => CreateImageSource("\uF1DC");

        [System.ComponentModel.Description("f1dd")]
        public static FontImageSource DragVertical => CreateImageSource("\uF1DD");

        [System.ComponentModel.Description("f1de")]
        public static FontImageSource Drawing => CreateImageSource("\uF1DE");

        [System.ComponentModel.Description("f1df")]
        public static FontImageSource DrawingBox => CreateImageSource("\uF1DF");

        [System.ComponentModel.Description("f1e0")]
        public static FontImageSource Dribbble => CreateImageSource("\uF1E0");

        [System.ComponentModel.Description("f1e1")]
        public static FontImageSource DribbbleBox => CreateImageSource("\uF1E1");

        [System.ComponentModel.Description("f1e2")]
        public static FontImageSource Drone => CreateImageSource("\uF1E2");

        [System.ComponentModel.Description("f1e3")]
        public static FontImageSource Dropbox => CreateImageSource("\uF1E3");

        [System.ComponentModel.Description("f1e4")]
        public static FontImageSource Drupal => CreateImageSource("\uF1E4");

        [System.ComponentModel.Description("f1e5")]
        public static FontImageSource Duck => CreateImageSource("\uF1E5");

        [System.ComponentModel.Description("f1e6")]
        public static FontImageSource Dumbbell => CreateImageSource("\uF1E6");

        [System.ComponentModel.Description("f1e7")]
        public static FontImageSource Earth => CreateImageSource("\uF1E7");

        [System.ComponentModel.Description("f1e8")]
        public static FontImageSource EarthOff => CreateImageSource("\uF1E8");

        [System.ComponentModel.Description("f1e9")]
        public static FontImageSource Edge => CreateImageSource("\uF1E9");

        [System.ComponentModel.Description("f1ea")]
        public static FontImageSource Eject => CreateImageSource("\uF1EA");

        [System.ComponentModel.Description("f1eb")]
        public static FontImageSource ElevationDecline => CreateImageSource("\uF1EB");

        [System.ComponentModel.Description("f1ec")]
        public static FontImageSource ElevationRise => CreateImageSource("\uF1EC");

        [System.ComponentModel.Description("f1ed")]
        public static FontImageSource Elevator => CreateImageSource("\uF1ED");

        /// <summary>
        /// The Description on each property is plain text, not a number, so sorting the
        /// descriptions as strings matches numeric order here only because every value has four hex
        /// digits and one letter case.
        /// </summary>
        [System.ComponentModel.Description("f1ee")]
        public static FontImageSource Email => CreateImageSource("\uF1EE");

        [System.ComponentModel.Description("f1ef")]
        public static FontImageSource EmailOpen => CreateImageSource("\uF1EF");

        [System.ComponentModel.Description("f1f0")]
        public static FontImageSource EmailOutline => CreateImageSource("\uF1F0");

        [System.ComponentModel.Description("f1f1")]
        public static FontImageSource EmailLock => CreateImageSource("\uF1F1");

        [System.ComponentModel.Description("f1f2")]
        public static FontImageSource EmoticonOutline => CreateImageSource("\uF1F2");

        [System.ComponentModel.Description("f1f3")]
        public static FontImageSource EmoticonCoolOutline => CreateImageSource("\uF1F3");

        [System.ComponentModel.Description("f1f4")]
        public static FontImageSource EmoticonDevilOutline => CreateImageSource("\uF1F4");

        /// <summary>
        /// EmoticonHappyOutline at 0xF1F5 is the highest code point here; 0xF1F5 minus 0xF144 plus
        /// one gives 178 properties in all, each three lines apart, from Church to this one.
        /// </summary>
        [System.ComponentModel.Description("f1f5")]
        public static FontImageSource EmoticonHappyOutline => CreateImageSource("\uF1F5");
    }
}
