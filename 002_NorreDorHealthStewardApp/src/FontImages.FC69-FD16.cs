/*
 * Each property here turns one fixed character code into a FontImageSource by passing a
 * one-character string to CreateImageSource and returning the result unchanged. Every property
 * carries a Description attribute whose text is the same four hex digits as its escape, in
 * lowercase, so the code can be read as metadata without calling the getter. The properties are
 * declared in ascending code order from fc69 through fd16 without a gap, and that order, not the
 * names, sets where each one sits. No state is kept: each read of a property is a separate call to
 * CreateImageSource.
 */
using Xamarin.Forms;
using System.ComponentModel;

namespace NorreDor.HealthStewardApp
{
    public static partial class FontImages
    {
        /// <summary>
        /// The Description text and the escape in the getter must hold the same four hex digits,
        /// here fc69 in both. They are not tied together by the compiler, so editing one without
        /// the other leaves a property whose attribute names a different character from the one it
        /// actually passes on.
        /// </summary>
        [Description("fc69")]
        public static FontImageSource ImageSizeSelectActual
        {
            // The body runs on every read, and no backing field holds a result. Two reads of
            // ImageSizeSelectActual make two calls to CreateImageSource, and whether they return
            // the same object depends only on that method.
            get
            {
                return CreateImageSource("\ufc69");
            }
        }

        /// <summary>
        /// Codes rise by one from each property to the next: fc69, fc6a, fc6b. A new entry belongs
        /// at the position its code dictates. Reading down the Description values is then enough to
        /// spot a duplicated or skipped code.
        /// </summary>
        [Description("fc6a")]
        public static FontImageSource ImageSizeSelectLarge
        {
            get
            {
                return CreateImageSource("\ufc6a");
            }
        }

        [Description("fc6b")]
        public static FontImageSource ImageSizeSelectSmall
        {
            get
            {
                return CreateImageSource("\ufc6b");
            }
        }

        /// <summary>
        /// Callers refer to these entries only by property name. Renaming IpNetworkOutline breaks
        /// every use at compile time. Changing the escape compiles without complaint but quietly
        /// changes the character that every caller receives.
        /// </summary>
        [Description("fc6c")]
        public static FontImageSource IpNetworkOutline
        {
            get
            {
                // Any exception thrown by CreateImageSource goes straight to the code reading the
                // property, because the call is not wrapped or guarded here.
                return CreateImageSource("\ufc6c");
            }
        }

        [Description("fc6d")]
        public static FontImageSource Ipod
        {
            get
            {
                return CreateImageSource("\ufc6d");
            }
        }

        /// <summary>
        /// FontImageSource is the Xamarin.Forms image source that renders a character from a font.
        /// No other setting is made in this getter, so font family, size and colour are whatever
        /// CreateImageSource sets or the type's defaults.
        /// </summary>
        [Description("fc6e")]
        public static FontImageSource LanguageHaskell
        {
            // There is a getter and no setter, so the property cannot be assigned from outside.
            // Changing what it returns means editing the literal in the source.
            get
            {
                return CreateImageSource("\ufc6e");
            }
        }

        [Description("fc6f")]
        public static FontImageSource LeafMaple
        {
            get
            {
                // The string passed is a compile-time constant. Every read hands CreateImageSource
                // the same one-char value, with nothing taken from the caller or from any shared
                // state.
                return CreateImageSource("\ufc6f");
            }
        }

        [Description("fc70")]
        public static FontImageSource LinkPlus
        {
            get
            {
                return CreateImageSource("\ufc70");
            }
        }

        /// <summary>
        /// The attribute is attached to the property, not to the returned object. Reading it takes
        /// reflection on the property, for example
        /// PropertyInfo.GetCustomAttribute&lt;DescriptionAttribute&gt;(), which yields Description
        /// "fc71" here.
        /// </summary>
        [Description("fc71")]
        public static FontImageSource MapMarkerCheck
        {
            get
            {
                // Because the return type is FontImageSource, a caller gets a ready image source
                // and not the raw character. The char itself appears only in this literal and, as
                // hex text, in the attribute above.
                return CreateImageSource("\ufc71");
            }
        }

        [Description("fc72")]
        public static FontImageSource MathCos
        {
            get
            {
                return CreateImageSource("\ufc72");
            }
        }

        [Description("fc73")]
        public static FontImageSource MathSin
        {
            get
            {
                return CreateImageSource("\ufc73");
            }
        }

        [Description("fc74")]
        public static FontImageSource MathTan
        {
            get
            {
                return CreateImageSource("\ufc74");
            }
        }

        [Description("fc75")]
        public static FontImageSource Microwave
        {
            get
            {
                return CreateImageSource("\ufc75");
            }
        }

        [Description("fc76")]
        public static FontImageSource MinusNetworkOutline
        {
            get
            {
                return CreateImageSource("\ufc76");
            }
        }

        [Description("fc77")]
        public static FontImageSource NetworkOff
        {
            get
            {
                return CreateImageSource("\ufc77");
            }
        }

        [Description("fc78")]
        public static FontImageSource NetworkOffOutline
        {
            get
            {
                return CreateImageSource("\ufc78");
            }
        }

        [Description("fc79")]
        public static FontImageSource NetworkOutline
        {
            get
            {
                return CreateImageSource("\ufc79");
            }
        }

        /// <summary>
        /// From here to fc8f the numbered circles come in pairs, with the outline version one code
        /// above the filled one. Numeric0Circle is fc7a and Numeric0CircleOutline fc7b, on through
        /// Numeric9PlusCircle at fc8e and its outline at fc8f.
        /// </summary>
        [Description("fc7a")]
        public static FontImageSource Numeric0Circle
        {
            get
            {
                // 0xFC7A is 64634. The next property's code is 64635, matching the step of one per
                // property that holds throughout this run.
                return CreateImageSource("\ufc7a");
            }
        }

        [Description("fc7b")]
        public static FontImageSource Numeric0CircleOutline
        {
            get
            {
                return CreateImageSource("\ufc7b");
            }
        }

        [Description("fc7c")]
        public static FontImageSource Numeric1Circle
        {
            get
            {
                return CreateImageSource("\ufc7c");
            }
        }

        [Description("fc7d")]
        public static FontImageSource Numeric1CircleOutline
        {
            get
            {
                return CreateImageSource("\ufc7d");
            }
        }

        [Description("fc7e")]
        public static FontImageSource Numeric2Circle
        {
            get
            {
                return CreateImageSource("\ufc7e");
            }
        }

        [Description("fc7f")]
        public static FontImageSource Numeric2CircleOutline
        {
            get
            {
                return CreateImageSource("\ufc7f");
            }
        }

        /// <summary>
        /// The low byte rolls over from 7f to 80 between Numeric2CircleOutline and Numeric3Circle.
        /// That is ordinary hex counting, 127 then 128 in the low byte, so no code is lost at the
        /// boundary.
        /// </summary>
        [Description("fc80")]
        public static FontImageSource Numeric3Circle
        {
            get
            {
                // Each getter's literal is a separate constant. Editing the code here changes only
                // Numeric3Circle and leaves the neighbouring pair members untouched, even though
                // they are grouped by name.
                return CreateImageSource("\ufc80");
            }
        }

        [Description("fc81")]
        public static FontImageSource Numeric3CircleOutline
        {
            get
            {
                return CreateImageSource("\ufc81");
            }
        }

        [Description("fc82")]
        public static FontImageSource Numeric4Circle
        {
            get
            {
                return CreateImageSource("\ufc82");
            }
        }

        [Description("fc83")]
        public static FontImageSource Numeric4CircleOutline
        {
            get
            {
                return CreateImageSource("\ufc83");
            }
        }

        [Description("fc84")]
        public static FontImageSource Numeric5Circle
        {
            get
            {
                return CreateImageSource("\ufc84");
            }
        }

        [Description("fc85")]
        public static FontImageSource Numeric5CircleOutline
        {
            get
            {
                return CreateImageSource("\ufc85");
            }
        }

        [Description("fc86")]
        public static FontImageSource Numeric6Circle
        {
            get
            {
                return CreateImageSource("\ufc86");
            }
        }

        [Description("fc87")]
        public static FontImageSource Numeric6CircleOutline
        {
            get
            {
                return CreateImageSource("\ufc87");
            }
        }

        [Description("fc88")]
        public static FontImageSource Numeric7Circle
        {
            get
            {
                return CreateImageSource("\ufc88");
            }
        }

        [Description("fc89")]
        public static FontImageSource Numeric7CircleOutline
        {
            get
            {
                return CreateImageSource("\ufc89");
            }
        }

        [Description("fc8a")]
        public static FontImageSource Numeric8Circle
        {
            get
            {
                return CreateImageSource("\ufc8a");
            }
        }

        [Description("fc8b")]
        public static FontImageSource Numeric8CircleOutline
        {
            get
            {
                return CreateImageSource("\ufc8b");
            }
        }

        [Description("fc8c")]
        public static FontImageSource Numeric9Circle
        {
            get
            {
                return CreateImageSource("\ufc8c");
            }
        }

        [Description("fc8d")]
        public static FontImageSource Numeric9CircleOutline
        {
            get
            {
                return CreateImageSource("\ufc8d");
            }
        }

        [Description("fc8e")]
        public static FontImageSource Numeric9PlusCircle
        {
            get
            {
                return CreateImageSource("\ufc8e");
            }
        }

        [Description("fc8f")]
        public static FontImageSource Numeric9PlusCircleOutline
        {
            get
            {
                return CreateImageSource("\ufc8f");
            }
        }

        /// <summary>
        /// Parachute at fc90 comes right after the last numbered circle outline at fc8f. The
        /// filled-then-outline pattern continues with ParachuteOutline at fc91.
        /// </summary>
        [Description("fc90")]
        public static FontImageSource Parachute
        {
            get
            {
                // Nothing in the getter checks whether the code has a matching glyph in any font.
                // An unused code would still produce a one-char string and be passed on unchanged.
                return CreateImageSource("\ufc90");
            }
        }

        [Description("fc91")]
        public static FontImageSource ParachuteOutline
        {
            get
            {
                return CreateImageSource("\ufc91");
            }
        }

        [Description("fc92")]
        public static FontImageSource PencilOutline
        {
            get
            {
                return CreateImageSource("\ufc92");
            }
        }

        [Description("fc93")]
        public static FontImageSource PlayNetworkOutline
        {
            get
            {
                return CreateImageSource("\ufc93");
            }
        }

        [Description("fc94")]
        public static FontImageSource PlaylistMusic
        {
            get
            {
                return CreateImageSource("\ufc94");
            }
        }

        [Description("fc95")]
        public static FontImageSource PlaylistMusicOutline
        {
            get
            {
                return CreateImageSource("\ufc95");
            }
        }

        [Description("fc96")]
        public static FontImageSource PlusNetworkOutline
        {
            get
            {
                return CreateImageSource("\ufc96");
            }
        }

        [Description("fc97")]
        public static FontImageSource PostageStamp
        {
            get
            {
                return CreateImageSource("\ufc97");
            }
        }

        [Description("fc98")]
        public static FontImageSource ProgressAlert
        {
            get
            {
                return CreateImageSource("\ufc98");
            }
        }

        [Description("fc99")]
        public static FontImageSource ProgressWrench
        {
            get
            {
                return CreateImageSource("\ufc99");
            }
        }

        [Description("fc9a")]
        public static FontImageSource RadioAm
        {
            get
            {
                return CreateImageSource("\ufc9a");
            }
        }

        [Description("fc9b")]
        public static FontImageSource RadioFm
        {
            get
            {
                return CreateImageSource("\ufc9b");
            }
        }

        [Description("fc9c")]
        public static FontImageSource Radius
        {
            get
            {
                return CreateImageSource("\ufc9c");
            }
        }

        [Description("fc9d")]
        public static FontImageSource RadiusOutline
        {
            get
            {
                return CreateImageSource("\ufc9d");
            }
        }

        [Description("fc9e")]
        public static FontImageSource RulerSquare
        {
            get
            {
                return CreateImageSource("\ufc9e");
            }
        }

        [Description("fc9f")]
        public static FontImageSource Seat
        {
            get
            {
                return CreateImageSource("\ufc9f");
            }
        }

        /// <summary>
        /// fc9f to fca0 carries into the third hex digit. With four digits fixed, 0xFC9F + 1 =
        /// 0xFCA0, so SeatOutline directly follows Seat.
        /// </summary>
        [Description("fca0")]
        public static FontImageSource SeatOutline
        {
            get
            {
                // The value is 0xFCA0, 64672 in decimal, and it still fits in a single UTF-16 unit
                // like every code in this file.
                return CreateImageSource("\ufca0");
            }
        }

        [Description("fca1")]
        public static FontImageSource Seatbelt
        {
            get
            {
                return CreateImageSource("\ufca1");
            }
        }

        [Description("fca2")]
        public static FontImageSource Sheep
        {
            get
            {
                return CreateImageSource("\ufca2");
            }
        }

        [Description("fca3")]
        public static FontImageSource ShieldAirplaneOutline
        {
            get
            {
                return CreateImageSource("\ufca3");
            }
        }

        [Description("fca4")]
        public static FontImageSource ShieldCheckOutline
        {
            get
            {
                return CreateImageSource("\ufca4");
            }
        }

        [Description("fca5")]
        public static FontImageSource ShieldCross
        {
            get
            {
                return CreateImageSource("\ufca5");
            }
        }

        [Description("fca6")]
        public static FontImageSource ShieldCrossOutline
        {
            get
            {
                return CreateImageSource("\ufca6");
            }
        }

        [Description("fca7")]
        public static FontImageSource ShieldHomeOutline
        {
            get
            {
                return CreateImageSource("\ufca7");
            }
        }

        [Description("fca8")]
        public static FontImageSource ShieldLockOutline
        {
            get
            {
                return CreateImageSource("\ufca8");
            }
        }

        [Description("fca9")]
        public static FontImageSource SortVariantLock
        {
            get
            {
                return CreateImageSource("\ufca9");
            }
        }

        [Description("fcaa")]
        public static FontImageSource SortVariantLockOpen
        {
            get
            {
                return CreateImageSource("\ufcaa");
            }
        }

        [Description("fcab")]
        public static FontImageSource SourceRepository
        {
            get
            {
                return CreateImageSource("\ufcab");
            }
        }

        [Description("fcac")]
        public static FontImageSource SourceRepositoryMultiple
        {
            get
            {
                return CreateImageSource("\ufcac");
            }
        }

        [Description("fcad")]
        public static FontImageSource Spa
        {
            get
            {
                return CreateImageSource("\ufcad");
            }
        }

        [Description("fcae")]
        public static FontImageSource SpaOutline
        {
            get
            {
                return CreateImageSource("\ufcae");
            }
        }

        [Description("fcaf")]
        public static FontImageSource ToasterOven
        {
            get
            {
                return CreateImageSource("\ufcaf");
            }
        }

        [Description("fcb0")]
        public static FontImageSource TruckCheck
        {
            get
            {
                return CreateImageSource("\ufcb0");
            }
        }

        [Description("fcb1")]
        public static FontImageSource Turnstile
        {
            get
            {
                return CreateImageSource("\ufcb1");
            }
        }

        [Description("fcb2")]
        public static FontImageSource TurnstileOutline
        {
            get
            {
                return CreateImageSource("\ufcb2");
            }
        }

        [Description("fcb3")]
        public static FontImageSource Turtle
        {
            get
            {
                return CreateImageSource("\ufcb3");
            }
        }

        [Description("fcb4")]
        public static FontImageSource UploadNetworkOutline
        {
            get
            {
                return CreateImageSource("\ufcb4");
            }
        }

        [Description("fcb5")]
        public static FontImageSource VibrateOff
        {
            get
            {
                return CreateImageSource("\ufcb5");
            }
        }

        [Description("fcb6")]
        public static FontImageSource WatchVibrateOff
        {
            get
            {
                return CreateImageSource("\ufcb6");
            }
        }

        /// <summary>
        /// Names start over from A here: WatchVibrateOff at fcb6 is followed by ArrowDownCircle at
        /// fcb7. Declaration order follows the codes, so finding a name means searching the text,
        /// not guessing its position from the alphabet.
        /// </summary>
        [Description("fcb7")]
        public static FontImageSource ArrowDownCircle
        {
            get
            {
                // The four arrow circles from here to fcbe again pair filled and outline forms,
                // with the outline at the odd position one code above.
                return CreateImageSource("\ufcb7");
            }
        }

        [Description("fcb8")]
        public static FontImageSource ArrowDownCircleOutline
        {
            get
            {
                return CreateImageSource("\ufcb8");
            }
        }

        [Description("fcb9")]
        public static FontImageSource ArrowLeftCircle
        {
            get
            {
                return CreateImageSource("\ufcb9");
            }
        }

        [Description("fcba")]
        public static FontImageSource ArrowLeftCircleOutline
        {
            get
            {
                return CreateImageSource("\ufcba");
            }
        }

        [Description("fcbb")]
        public static FontImageSource ArrowRightCircle
        {
            get
            {
                return CreateImageSource("\ufcbb");
            }
        }

        [Description("fcbc")]
        public static FontImageSource ArrowRightCircleOutline
        {
            get
            {
                return CreateImageSource("\ufcbc");
            }
        }

        [Description("fcbd")]
        public static FontImageSource ArrowUpCircle
        {
            get
            {
                return CreateImageSource("\ufcbd");
            }
        }

        [Description("fcbe")]
        public static FontImageSource ArrowUpCircleOutline
        {
            get
            {
                return CreateImageSource("\ufcbe");
            }
        }

        /// <summary>
        /// AccountTie at fcbf follows ArrowUpCircleOutline at fcbe, and names start again from A.
        /// From here to the end of the run they keep ascending codes in step with the properties
        /// before them.
        /// </summary>
        [Description("fcbf")]
        public static FontImageSource AccountTie
        {
            get
            {
                // A static property with no side effects can be read from anywhere without first
                // setting anything up in this file.
                return CreateImageSource("\ufcbf");
            }
        }

        [Description("fcc0")]
        public static FontImageSource AlertBoxOutline
        {
            get
            {
                return CreateImageSource("\ufcc0");
            }
        }

        [Description("fcc1")]
        public static FontImageSource AlertDecagramOutline
        {
            get
            {
                return CreateImageSource("\ufcc1");
            }
        }

        [Description("fcc2")]
        public static FontImageSource AlertOctagonOutline
        {
            get
            {
                return CreateImageSource("\ufcc2");
            }
        }

        [Description("fcc3")]
        public static FontImageSource AlertOctagramOutline
        {
            get
            {
                return CreateImageSource("\ufcc3");
            }
        }

        [Description("fcc4")]
        public static FontImageSource Ammunition
        {
            get
            {
                return CreateImageSource("\ufcc4");
            }
        }

        [Description("fcc5")]
        public static FontImageSource ArtistOutline
        {
            get
            {
                return CreateImageSource("\ufcc5");
            }
        }

        [Description("fcc6")]
        public static FontImageSource Beaker
        {
            get
            {
                return CreateImageSource("\ufcc6");
            }
        }

        [Description("fcc7")]
        public static FontImageSource Blender
        {
            get
            {
                return CreateImageSource("\ufcc7");
            }
        }

        [Description("fcc8")]
        public static FontImageSource BloodBag
        {
            get
            {
                return CreateImageSource("\ufcc8");
            }
        }

        [Description("fcc9")]
        public static FontImageSource BolnisiCross
        {
            get
            {
                return CreateImageSource("\ufcc9");
            }
        }

        [Description("fcca")]
        public static FontImageSource BreadSlice
        {
            get
            {
                return CreateImageSource("\ufcca");
            }
        }

        [Description("fccb")]
        public static FontImageSource BreadSliceOutline
        {
            get
            {
                return CreateImageSource("\ufccb");
            }
        }

        [Description("fccc")]
        public static FontImageSource BriefcaseAccount
        {
            get
            {
                return CreateImageSource("\ufccc");
            }
        }

        [Description("fccd")]
        public static FontImageSource BriefcaseAccountOutline
        {
            get
            {
                return CreateImageSource("\ufccd");
            }
        }

        [Description("fcce")]
        public static FontImageSource BrightnessPercent
        {
            get
            {
                return CreateImageSource("\ufcce");
            }
        }

        [Description("fccf")]
        public static FontImageSource Bullet
        {
            get
            {
                return CreateImageSource("\ufccf");
            }
        }

        [Description("fcd0")]
        public static FontImageSource CashRegister
        {
            get
            {
                return CreateImageSource("\ufcd0");
            }
        }

        [Description("fcd1")]
        public static FontImageSource CelticCross
        {
            get
            {
                return CreateImageSource("\ufcd1");
            }
        }

        [Description("fcd2")]
        public static FontImageSource ChristianityOutline
        {
            get
            {
                return CreateImageSource("\ufcd2");
            }
        }

        [Description("fcd3")]
        public static FontImageSource ClipboardAlertOutline
        {
            get
            {
                return CreateImageSource("\ufcd3");
            }
        }

        [Description("fcd4")]
        public static FontImageSource ClipboardArrowLeftOutline
        {
            get
            {
                return CreateImageSource("\ufcd4");
            }
        }

        [Description("fcd5")]
        public static FontImageSource ClipboardArrowRight
        {
            get
            {
                return CreateImageSource("\ufcd5");
            }
        }

        [Description("fcd6")]
        public static FontImageSource ClipboardArrowRightOutline
        {
            get
            {
                return CreateImageSource("\ufcd6");
            }
        }

        [Description("fcd7")]
        public static FontImageSource ContentSaveEdit
        {
            get
            {
                return CreateImageSource("\ufcd7");
            }
        }

        [Description("fcd8")]
        public static FontImageSource ContentSaveEditOutline
        {
            get
            {
                return CreateImageSource("\ufcd8");
            }
        }

        [Description("fcd9")]
        public static FontImageSource CursorDefaultClick
        {
            get
            {
                return CreateImageSource("\ufcd9");
            }
        }

        [Description("fcda")]
        public static FontImageSource CursorDefaultClickOutline
        {
            get
            {
                return CreateImageSource("\ufcda");
            }
        }

        [Description("fcdb")]
        public static FontImageSource DatabaseRefresh
        {
            get
            {
                return CreateImageSource("\ufcdb");
            }
        }

        [Description("fcdc")]
        public static FontImageSource DatabaseRemove
        {
            get
            {
                return CreateImageSource("\ufcdc");
            }
        }

        [Description("fcdd")]
        public static FontImageSource DatabaseSettings
        {
            get
            {
                return CreateImageSource("\ufcdd");
            }
        }

        [Description("fcde")]
        public static FontImageSource DramaMasks
        {
            get
            {
                return CreateImageSource("\ufcde");
            }
        }

        [Description("fcdf")]
        public static FontImageSource EmailBox
        {
            get
            {
                return CreateImageSource("\ufcdf");
            }
        }

        [Description("fce0")]
        public static FontImageSource EyeCheck
        {
            get
            {
                return CreateImageSource("\ufce0");
            }
        }

        [Description("fce1")]
        public static FontImageSource EyeCheckOutline
        {
            get
            {
                return CreateImageSource("\ufce1");
            }
        }

        /// <summary>
        /// The digits in FastForward30 are part of the identifier only and play no part in the
        /// value, which is simply the char fce2.
        /// </summary>
        [Description("fce2")]
        public static FontImageSource FastForward30
        {
            get
            {
                // 0xFCE2 is 64738. The character's meaning lies entirely in whatever font ends up
                // rendering it, and nothing in this getter fixes which font that is.
                return CreateImageSource("\ufce2");
            }
        }

        [Description("fce3")]
        public static FontImageSource Flickr
        {
            get
            {
                return CreateImageSource("\ufce3");
            }
        }

        [Description("fce4")]
        public static FontImageSource FlowerPoppy
        {
            get
            {
                return CreateImageSource("\ufce4");
            }
        }

        [Description("fce5")]
        public static FontImageSource FolderPound
        {
            get
            {
                return CreateImageSource("\ufce5");
            }
        }

        [Description("fce6")]
        public static FontImageSource FolderPoundOutline
        {
            get
            {
                return CreateImageSource("\ufce6");
            }
        }

        [Description("fce7")]
        public static FontImageSource FolderSync
        {
            get
            {
                return CreateImageSource("\ufce7");
            }
        }

        [Description("fce8")]
        public static FontImageSource FolderSyncOutline
        {
            get
            {
                return CreateImageSource("\ufce8");
            }
        }

        [Description("fce9")]
        public static FontImageSource FormatListNumberedRtl
        {
            get
            {
                return CreateImageSource("\ufce9");
            }
        }

        [Description("fcea")]
        public static FontImageSource FormatTextWrappingClip
        {
            get
            {
                return CreateImageSource("\ufcea");
            }
        }

        [Description("fceb")]
        public static FontImageSource FormatTextWrappingOverflow
        {
            get
            {
                return CreateImageSource("\ufceb");
            }
        }

        [Description("fcec")]
        public static FontImageSource FormatTextWrappingWrap
        {
            get
            {
                return CreateImageSource("\ufcec");
            }
        }

        [Description("fced")]
        public static FontImageSource FormatTextbox
        {
            get
            {
                return CreateImageSource("\ufced");
            }
        }

        [Description("fcee")]
        public static FontImageSource FountainPen
        {
            get
            {
                return CreateImageSource("\ufcee");
            }
        }

        [Description("fcef")]
        public static FontImageSource FountainPenTip
        {
            get
            {
                return CreateImageSource("\ufcef");
            }
        }

        [Description("fcf0")]
        public static FontImageSource HeartBrokenOutline
        {
            get
            {
                return CreateImageSource("\ufcf0");
            }
        }

        [Description("fcf1")]
        public static FontImageSource HomeCity
        {
            get
            {
                return CreateImageSource("\ufcf1");
            }
        }

        [Description("fcf2")]
        public static FontImageSource HomeCityOutline
        {
            get
            {
                return CreateImageSource("\ufcf2");
            }
        }

        [Description("fcf3")]
        public static FontImageSource Hubspot
        {
            get
            {
                return CreateImageSource("\ufcf3");
            }
        }

        [Description("fcf4")]
        public static FontImageSource LibraryMovie
        {
            get
            {
                return CreateImageSource("\ufcf4");
            }
        }

        [Description("fcf5")]
        public static FontImageSource LibraryVideo
        {
            get
            {
                return CreateImageSource("\ufcf5");
            }
        }

        [Description("fcf6")]
        public static FontImageSource LinkBox
        {
            get
            {
                return CreateImageSource("\ufcf6");
            }
        }

        [Description("fcf7")]
        public static FontImageSource LinkBoxOutline
        {
            get
            {
                return CreateImageSource("\ufcf7");
            }
        }

        [Description("fcf8")]
        public static FontImageSource LinkBoxVariant
        {
            get
            {
                return CreateImageSource("\ufcf8");
            }
        }

        [Description("fcf9")]
        public static FontImageSource LinkBoxVariantOutline
        {
            get
            {
                return CreateImageSource("\ufcf9");
            }
        }

        [Description("fcfa")]
        public static FontImageSource MapClock
        {
            get
            {
                return CreateImageSource("\ufcfa");
            }
        }

        [Description("fcfb")]
        public static FontImageSource MapClockOutline
        {
            get
            {
                return CreateImageSource("\ufcfb");
            }
        }

        [Description("fcfc")]
        public static FontImageSource MapMarkerPath
        {
            get
            {
                return CreateImageSource("\ufcfc");
            }
        }

        [Description("fcfd")]
        public static FontImageSource MotherNurse
        {
            get
            {
                return CreateImageSource("\ufcfd");
            }
        }

        [Description("fcfe")]
        public static FontImageSource Outlook
        {
            get
            {
                return CreateImageSource("\ufcfe");
            }
        }

        /// <summary>
        /// PerspectiveLess at fcff is the last code in this run whose first two hex digits are fc.
        /// </summary>
        [Description("fcff")]
        public static FontImageSource PerspectiveLess
        {
            get
            {
                return CreateImageSource("\ufcff");
            }
        }

        /// <summary>
        /// PerspectiveMore at fd00 carries into the second hex digit. 0xFCFF + 1 = 0xFD00, so the
        /// run continues without a gap across the change.
        /// </summary>
        [Description("fd00")]
        public static FontImageSource PerspectiveMore
        {
            get
            {
                // The escape still has exactly four digits after the carry, so this is one char
                // with value 64768.
                return CreateImageSource("\ufd00");
            }
        }

        [Description("fd01")]
        public static FontImageSource Podium
        {
            get
            {
                return CreateImageSource("\ufd01");
            }
        }

        [Description("fd02")]
        public static FontImageSource PodiumBronze
        {
            get
            {
                return CreateImageSource("\ufd02");
            }
        }

        [Description("fd03")]
        public static FontImageSource PodiumGold
        {
            get
            {
                return CreateImageSource("\ufd03");
            }
        }

        [Description("fd04")]
        public static FontImageSource PodiumSilver
        {
            get
            {
                return CreateImageSource("\ufd04");
            }
        }

        [Description("fd05")]
        public static FontImageSource Quora
        {
            get
            {
                return CreateImageSource("\ufd05");
            }
        }

        [Description("fd06")]
        public static FontImageSource Rewind10
        {
            get
            {
                return CreateImageSource("\ufd06");
            }
        }

        [Description("fd07")]
        public static FontImageSource RollerSkate
        {
            get
            {
                return CreateImageSource("\ufd07");
            }
        }

        [Description("fd08")]
        public static FontImageSource Rollerblade
        {
            get
            {
                return CreateImageSource("\ufd08");
            }
        }

        [Description("fd09")]
        public static FontImageSource Ruby
        {
            get
            {
                return CreateImageSource("\ufd09");
            }
        }

        [Description("fd0a")]
        public static FontImageSource Sack
        {
            get
            {
                return CreateImageSource("\ufd0a");
            }
        }

        [Description("fd0b")]
        public static FontImageSource SackPercent
        {
            get
            {
                return CreateImageSource("\ufd0b");
            }
        }

        [Description("fd0c")]
        public static FontImageSource SafetyGoggles
        {
            get
            {
                return CreateImageSource("\ufd0c");
            }
        }

        [Description("fd0d")]
        public static FontImageSource SelectColor
        {
            get
            {
                return CreateImageSource("\ufd0d");
            }
        }

        /// <summary>
        /// The Description stays four lowercase digits even past fd00. Here it is fd0e, which
        /// parses back to 64782, the char in the literal below.
        /// </summary>
        [Description("fd0e")]
        public static FontImageSource SelectionEllipse
        {
            get
            {
                return CreateImageSource("\ufd0e");
            }
        }

        [Description("fd0f")]
        public static FontImageSource ShieldLinkVariant
        {
            get
            {
                return CreateImageSource("\ufd0f");
            }
        }

        [Description("fd10")]
        public static FontImageSource ShieldLinkVariantOutline
        {
            get
            {
                return CreateImageSource("\ufd10");
            }
        }

        [Description("fd11")]
        public static FontImageSource Skate
        {
            get
            {
                return CreateImageSource("\ufd11");
            }
        }

        [Description("fd12")]
        public static FontImageSource SkewLess
        {
            get
            {
                return CreateImageSource("\ufd12");
            }
        }

        [Description("fd13")]
        public static FontImageSource SkewMore
        {
            get
            {
                return CreateImageSource("\ufd13");
            }
        }

        [Description("fd14")]
        public static FontImageSource SpeakerMultiple
        {
            get
            {
                return CreateImageSource("\ufd14");
            }
        }

        [Description("fd15")]
        public static FontImageSource Stamper
        {
            get
            {
                return CreateImageSource("\ufd15");
            }
        }

        /// <summary>
        /// Tank at fd16 closes the run. fc69 through fd16 are the first and last Description
        /// values, the same span the file name gives, so a property added after this one would fall
        /// outside that range.
        /// </summary>
        [Description("fd16")]
        public static FontImageSource Tank
        {
            // This getter matches all the others in shape: no setter, no field, one call. Tank can
            // only be changed by editing the escape and its Description together.
            get
            {
                // 0xFD16 is 64790. With the first code at 64617, the run spans 64790 - 64617 + 1 =
                // 174 consecutive codes, one for each property declared here.
                return CreateImageSource("\ufd16");
            }
        }
    }
}
