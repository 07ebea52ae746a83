/*
 * Exposes icon glyphs as static, get-only FontImageSource properties of FontImages, each made by
 * passing a one-character string to CreateImageSource. The characters run without gaps from U+F78C
 * through U+F83B, 176 properties in all. That range sits inside Unicode's Private Use Area (U+E000
 * to U+F8FF), so the characters draw a picture only with a font that maps those points. Each
 * property also carries a DescriptionAttribute holding its code point as four lowercase hex digits
 * with no prefix, which reflection can read without running the getter. Nothing is cached here:
 * every read calls CreateImageSource again, and reads need no particular order.
 */
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp {

    public static partial class FontImages {

        [System.ComponentModel.Description("f78c")]
        public static FontImageSource Waves
		{
            // 0xF78C is below 0xFFFF, so the literal is exactly one UTF-16 char and needs no
            // surrogate pair. The getter runs on every access, so reading Waves twice calls
            // CreateImageSource twice rather than sharing one stored result.
            get { return CreateImageSource("\uF78C"); }
		}


        /// <summary>
        /// Code points rise by one per property in declaration order. Waves is f78c and AlarmBell
        /// is f78d, so a property's point is 0xF78C plus its zero-based position in this list.
        /// </summary>
        [System.ComponentModel.Description("f78d")]
        public static FontImageSource AlarmBell
		{
            get { return CreateImageSource("\uF78D"); }
		}


        /// <summary>
        /// The glyph drawn comes only from the escape in the getter. Editing just the Description
        /// string changes what a reflection lookup reports for AlarmLight but not the icon shown,
        /// so the two must be changed together.
        /// </summary>
        [System.ComponentModel.Description("f78e")]
        public static FontImageSource AlarmLight
		{
            get { return CreateImageSource("\uF78E"); }
		}


        [System.ComponentModel.Description("f78f")]
        public static FontImageSource AndroidHead
		{
            get { return CreateImageSource("\uF78F"); }
		}


        [System.ComponentModel.Description("f790")]
        public static FontImageSource CheckDecagram
		{
            get { return CreateImageSource("\uF790"); }
		}


        /// <summary>
        /// ArrowCollapseDown is at position 5: 0xF78C + 5 = 0xF791, which matches both its
        /// Description and its escape.
        /// </summary>
        [System.ComponentModel.Description("f791")]
        public static FontImageSource ArrowCollapseDown
		{
            get { return CreateImageSource("\uF791"); }
		}


        [System.ComponentModel.Description("f792")]
        public static FontImageSource ArrowCollapseLeft
		{
            get { return CreateImageSource("\uF792"); }
		}


        [System.ComponentModel.Description("f793")]
        public static FontImageSource ArrowCollapseRight
		{
            get { return CreateImageSource("\uF793"); }
		}


        [System.ComponentModel.Description("f794")]
        public static FontImageSource ArrowCollapseUp
		{
            get { return CreateImageSource("\uF794"); }
		}


        /// <summary>
        /// The four ArrowExpand properties follow the four ArrowCollapse ones: f791 to f794
        /// collapse, then f795 to f798 expand, each set in the order Down, Left, Right, Up.
        /// </summary>
        [System.ComponentModel.Description("f795")]
        public static FontImageSource ArrowExpandDown
		{
            get { return CreateImageSource("\uF795"); }
		}


        [System.ComponentModel.Description("f796")]
        public static FontImageSource ArrowExpandLeft
		{
            get { return CreateImageSource("\uF796"); }
		}


        [System.ComponentModel.Description("f797")]
        public static FontImageSource ArrowExpandRight
		{
            get { return CreateImageSource("\uF797"); }
		}


        [System.ComponentModel.Description("f798")]
        public static FontImageSource ArrowExpandUp
		{
            get { return CreateImageSource("\uF798"); }
		}


        /// <summary>
        /// A worked offset: 0xF799 - 0xF78C = 0xD, so BookLock is property 13 counting from zero.
        /// </summary>
        [System.ComponentModel.Description("f799")]
        public static FontImageSource BookLock
		{
            get { return CreateImageSource("\uF799"); }
		}


        /// <summary>
        /// BookLockOpen at f79a is the first point here whose last hex digit is a letter past 9.
        /// The Description writes it as lowercase "a" and the escape as uppercase "A", and both
        /// denote 10.
        /// </summary>
        [System.ComponentModel.Description("f79a")]
        public static FontImageSource BookLockOpen
		{
            get { return CreateImageSource("\uF79A"); }
		}


        [System.ComponentModel.Description("f79b")]
        public static FontImageSource BusArticulatedEnd
		{
            get { return CreateImageSource("\uF79B"); }
		}


        [System.ComponentModel.Description("f79c")]
        public static FontImageSource BusArticulatedFront
		{
            get { return CreateImageSource("\uF79C"); }
		}


        [System.ComponentModel.Description("f79d")]
        public static FontImageSource BusDoubleDecker
		{
            get { return CreateImageSource("\uF79D"); }
		}


        [System.ComponentModel.Description("f79e")]
        public static FontImageSource BusSchool
		{
            get { return CreateImageSource("\uF79E"); }
		}


        [System.ComponentModel.Description("f79f")]
        public static FontImageSource BusSide
		{
            get { return CreateImageSource("\uF79F"); }
		}


        /// <summary>
        /// The hex count carries over here: BusSide is f79f and CameraGopro is f7a0. Every
        /// Description keeps four digits, so no zero-padding question comes up.
        /// </summary>
        [System.ComponentModel.Description("f7a0")]
        public static FontImageSource CameraGopro
		{
            get { return CreateImageSource("\uF7A0"); }
		}


        /// <summary>
        /// The four CameraMetering properties take f7a1 to f7a4. They are ordered Center, Matrix,
        /// Partial, Spot, which is alphabetical within the group, while the list as a whole follows
        /// code points.
        /// </summary>
        [System.ComponentModel.Description("f7a1")]
        public static FontImageSource CameraMeteringCenter
		{
            get { return CreateImageSource("\uF7A1"); }
		}


        [System.ComponentModel.Description("f7a2")]
        public static FontImageSource CameraMeteringMatrix
		{
            get { return CreateImageSource("\uF7A2"); }
		}


        [System.ComponentModel.Description("f7a3")]
        public static FontImageSource CameraMeteringPartial
		{
            get { return CreateImageSource("\uF7A3"); }
		}


        [System.ComponentModel.Description("f7a4")]
        public static FontImageSource CameraMeteringSpot
		{
            get { return CreateImageSource("\uF7A4"); }
		}


        [System.ComponentModel.Description("f7a5")]
        public static FontImageSource Cannabis
		{
            get { return CreateImageSource("\uF7A5"); }
		}


        [System.ComponentModel.Description("f7a6")]
        public static FontImageSource CarConvertible
		{
            get { return CreateImageSource("\uF7A6"); }
		}


        /// <summary>
        /// Only the brace placement differs from the neighbouring properties. Whitespace has no
        /// effect on the getter, and the point f7a7 still continues the sequence after
        /// CarConvertible at f7a6.
        /// </summary>
        [System.ComponentModel.Description("f7a7")]
        public static FontImageSource CarEstate
        { 
            get { return CreateImageSource("\uF7A7"); }
		}


        [System.ComponentModel.Description("f7a8")]
        public static FontImageSource CarHatchback
		{
            get { return CreateImageSource("\uF7A8"); }
		}


        [System.ComponentModel.Description("f7a9")]
        public static FontImageSource CarPickup
		{
            get { return CreateImageSource("\uF7A9"); }
		}


        /// <summary>
        /// A worked offset: 0xF7AA - 0xF78C = 0x1E = 30, so CarSide is property 30 from zero. The
        /// following CarSports is 31 at f7ab.
        /// </summary>
        [System.ComponentModel.Description("f7aa")]
        public static FontImageSource CarSide
		{
            get { return CreateImageSource("\uF7AA"); }
		}


        [System.ComponentModel.Description("f7ab")]
        public static FontImageSource CarSports
		{
            get { return CreateImageSource("\uF7AB"); }
		}


        [System.ComponentModel.Description("f7ac")]
        public static FontImageSource Caravan
		{
            get { return CreateImageSource("\uF7AC"); }
		}


        [System.ComponentModel.Description("f7ad")]
        public static FontImageSource Cctv
		{
            get { return CreateImageSource("\uF7AD"); }
		}


        [System.ComponentModel.Description("f7ae")]
        public static FontImageSource ChartDonut
		{
            get { return CreateImageSource("\uF7AE"); }
		}


        [System.ComponentModel.Description("f7af")]
        public static FontImageSource ChartDonutVariant
		{
            get { return CreateImageSource("\uF7AF"); }
		}


        [System.ComponentModel.Description("f7b0")]
        public static FontImageSource ChartLineVariant
		{
            get { return CreateImageSource("\uF7B0"); }
		}


        /// <summary>
        /// ChiliHot, ChiliMedium and ChiliMild take f7b1 to f7b3. Their order is alphabetical by
        /// name, not hottest-to-mildest or the reverse.
        /// </summary>
        [System.ComponentModel.Description("f7b1")]
        public static FontImageSource ChiliHot
		{
            get { return CreateImageSource("\uF7B1"); }
		}


        [System.ComponentModel.Description("f7b2")]
        public static FontImageSource ChiliMedium
		{
            get { return CreateImageSource("\uF7B2"); }
		}


        [System.ComponentModel.Description("f7b3")]
        public static FontImageSource ChiliMild
		{
            get { return CreateImageSource("\uF7B3"); }
		}


        [System.ComponentModel.Description("f7b4")]
        public static FontImageSource CloudBraces
		{
            get { return CreateImageSource("\uF7B4"); }
		}


        [System.ComponentModel.Description("f7b5")]
        public static FontImageSource CloudTags
		{
            get { return CreateImageSource("\uF7B5"); }
		}


        [System.ComponentModel.Description("f7b6")]
        public static FontImageSource ConsoleLine
		{
            get { return CreateImageSource("\uF7B6"); }
		}


        [System.ComponentModel.Description("f7b7")]
        public static FontImageSource Corn
		{
            get { return CreateImageSource("\uF7B7"); }
		}


        /// <summary>
        /// The seven Currency properties fill f7b8 through f7be with no gap. CurrencySign sits at
        /// f7bd, between the KRW and TWD codes.
        /// </summary>
        [System.ComponentModel.Description("f7b8")]
        public static FontImageSource CurrencyChf
		{
            get { return CreateImageSource("\uF7B8"); }
		}


        [System.ComponentModel.Description("f7b9")]
        public static FontImageSource CurrencyCny
		{
            get { return CreateImageSource("\uF7B9"); }
		}


        [System.ComponentModel.Description("f7ba")]
        public static FontImageSource CurrencyEth
		{
            get { return CreateImageSource("\uF7BA"); }
		}


        [System.ComponentModel.Description("f7bb")]
        public static FontImageSource CurrencyJpy
		{
            get { return CreateImageSource("\uF7BB"); }
		}


        [System.ComponentModel.Description("f7bc")]
        public static FontImageSource CurrencyKrw
		{
            get { return CreateImageSource("\uF7BC"); }
		}


        [System.ComponentModel.Description("f7bd")]
        public static FontImageSource CurrencySign
		{
            get { return CreateImageSource("\uF7BD"); }
		}


        [System.ComponentModel.Description("f7be")]
        public static FontImageSource CurrencyTwd
		{
            get { return CreateImageSource("\uF7BE"); }
		}


        /// <summary>
        /// DesktopClassic at f7bf closes the f7b_ block; the next property moves to f7c0. Any
        /// single property can be located by subtracting 0xF78C from its Description value: here
        /// 0x33 = 51.
        /// </summary>
        [System.ComponentModel.Description("f7bf")]
        public static FontImageSource DesktopClassic
		{
            get { return CreateImageSource("\uF7BF"); }
		}


        [System.ComponentModel.Description("f7c0")]
        public static FontImageSource DipSwitch
		{
            get { return CreateImageSource("\uF7C0"); }
		}


        [System.ComponentModel.Description("f7c1")]
        public static FontImageSource Donkey
		{
            get { return CreateImageSource("\uF7C1"); }
		}


        [System.ComponentModel.Description("f7c2")]
        public static FontImageSource DotsHorizontalCircle
		{
            get { return CreateImageSource("\uF7C2"); }
		}


        [System.ComponentModel.Description("f7c3")]
        public static FontImageSource DotsVerticalCircle
		{
            get { return CreateImageSource("\uF7C3"); }
		}


        /// <summary>
        /// Each property is independent of the others. Removing or renaming one, such as
        /// EarHearing, shifts no other code point, because each point is written out literally and
        /// not computed from a position.
        /// </summary>
        [System.ComponentModel.Description("f7c4")]
        public static FontImageSource EarHearing
		{
            get { return CreateImageSource("\uF7C4"); }
		}


        [System.ComponentModel.Description("f7c5")]
        public static FontImageSource Elephant
		{
            get { return CreateImageSource("\uF7C5"); }
		}


        [System.ComponentModel.Description("f7c6")]
        public static FontImageSource Eventbrite
		{
            get { return CreateImageSource("\uF7C6"); }
		}


        [System.ComponentModel.Description("f7c7")]
        public static FontImageSource FoodCroissant
		{
            get { return CreateImageSource("\uF7C7"); }
		}


        [System.ComponentModel.Description("f7c8")]
        public static FontImageSource Forklift
		{
            get { return CreateImageSource("\uF7C8"); }
		}


        [System.ComponentModel.Description("f7c9")]
        public static FontImageSource Fuel
		{
            get { return CreateImageSource("\uF7C9"); }
		}


        [System.ComponentModel.Description("f7ca")]
        public static FontImageSource Gesture
		{
            get { return CreateImageSource("\uF7CA"); }
		}


        /// <summary>
        /// Several names here are compound words joined into one identifier, such as
        /// GoogleAnalytics. C# identifiers cannot contain spaces or hyphens, so the words are run
        /// together.
        /// </summary>
        [System.ComponentModel.Description("f7cb")]
        public static FontImageSource GoogleAnalytics
		{
            get { return CreateImageSource("\uF7CB"); }
		}


        [System.ComponentModel.Description("f7cc")]
        public static FontImageSource GoogleAssistant
		{
            get { return CreateImageSource("\uF7CC"); }
		}


        [System.ComponentModel.Description("f7cd")]
        public static FontImageSource HeadphonesOff
		{
            get { return CreateImageSource("\uF7CD"); }
		}


        [System.ComponentModel.Description("f7ce")]
        public static FontImageSource HighDefinition
		{
            get { return CreateImageSource("\uF7CE"); }
		}


        [System.ComponentModel.Description("f7cf")]
        public static FontImageSource HomeAssistant
		{
            get { return CreateImageSource("\uF7CF"); }
		}


        [System.ComponentModel.Description("f7d0")]
        public static FontImageSource HomeAutomation
		{
            get { return CreateImageSource("\uF7D0"); }
		}


        [System.ComponentModel.Description("f7d1")]
        public static FontImageSource HomeCircle
		{
            get { return CreateImageSource("\uF7D1"); }
		}


        /// <summary>
        /// LanguageGo and LanguageR take f7d2 and f7d3. A one-letter suffix such as R is an
        /// ordinary identifier part and means nothing special to the compiler.
        /// </summary>
        [System.ComponentModel.Description("f7d2")]
        public static FontImageSource LanguageGo
		{
            get { return CreateImageSource("\uF7D2"); }
		}


        [System.ComponentModel.Description("f7d3")]
        public static FontImageSource LanguageR
		{
            get { return CreateImageSource("\uF7D3"); }
		}


        [System.ComponentModel.Description("f7d4")]
        public static FontImageSource LavaLamp
		{
            get { return CreateImageSource("\uF7D4"); }
		}


        [System.ComponentModel.Description("f7d5")]
        public static FontImageSource LedStrip
		{
            get { return CreateImageSource("\uF7D5"); }
		}


        [System.ComponentModel.Description("f7d6")]
        public static FontImageSource Locker
		{
            get { return CreateImageSource("\uF7D6"); }
		}


        [System.ComponentModel.Description("f7d7")]
        public static FontImageSource LockerMultiple
		{
            get { return CreateImageSource("\uF7D7"); }
		}


        /// <summary>
        /// A worked offset: 0xF7D8 - 0xF78C = 0x4C = 76, so MapMarkerOutline is property 76 from
        /// zero.
        /// </summary>
        [System.ComponentModel.Description("f7d8")]
        public static FontImageSource MapMarkerOutline
		{
            get { return CreateImageSource("\uF7D8"); }
		}


        [System.ComponentModel.Description("f7d9")]
        public static FontImageSource Metronome
		{
            get { return CreateImageSource("\uF7D9"); }
		}


        [System.ComponentModel.Description("f7da")]
        public static FontImageSource MetronomeTick
		{
            get { return CreateImageSource("\uF7DA"); }
		}


        /// <summary>
        /// MicroSd keeps its acronym in mixed case. A reference must match this exact spelling,
        /// because C# member names are case-sensitive.
        /// </summary>
        [System.ComponentModel.Description("f7db")]
        public static FontImageSource MicroSd
		{
            get { return CreateImageSource("\uF7DB"); }
		}


        [System.ComponentModel.Description("f7dc")]
        public static FontImageSource Mixer
		{
            get { return CreateImageSource("\uF7DC"); }
		}


        [System.ComponentModel.Description("f7dd")]
        public static FontImageSource MovieRoll
		{
            get { return CreateImageSource("\uF7DD"); }
		}


        [System.ComponentModel.Description("f7de")]
        public static FontImageSource Mushroom
		{
            get { return CreateImageSource("\uF7DE"); }
		}


        [System.ComponentModel.Description("f7df")]
        public static FontImageSource MushroomOutline
		{
            get { return CreateImageSource("\uF7DF"); }
		}


        [System.ComponentModel.Description("f7e0")]
        public static FontImageSource NintendoSwitch
		{
            get { return CreateImageSource("\uF7E0"); }
		}


        [System.ComponentModel.Description("f7e1")]
        public static FontImageSource Null
		{
            get { return CreateImageSource("\uF7E1"); }
		}


        [System.ComponentModel.Description("f7e2")]
        public static FontImageSource Passport
		{
            get { return CreateImageSource("\uF7E2"); }
		}


        /// <summary>
        /// Digits may follow letters in an identifier, as in PeriodicTableCo2. The 2 is only part
        /// of the name and does not feed into the code point f7e3.
        /// </summary>
        [System.ComponentModel.Description("f7e3")]
        public static FontImageSource PeriodicTableCo2
		{
            get { return CreateImageSource("\uF7E3"); }
		}


        [System.ComponentModel.Description("f7e4")]
        public static FontImageSource Pipe
		{
            get { return CreateImageSource("\uF7E4"); }
		}


        [System.ComponentModel.Description("f7e5")]
        public static FontImageSource PipeDisconnected
		{
            get { return CreateImageSource("\uF7E5"); }
		}


        /// <summary>
        /// PowerSocketEu, PowerSocketUk and PowerSocketUs take f7e6 to f7e8 in that order. Each
        /// still gets its own literal, so reordering the source would not move their glyphs.
        /// </summary>
        [System.ComponentModel.Description("f7e6")]
        public static FontImageSource PowerSocketEu
		{
            get { return CreateImageSource("\uF7E6"); }
		}


        [System.ComponentModel.Description("f7e7")]
        public static FontImageSource PowerSocketUk
		{
            get { return CreateImageSource("\uF7E7"); }
		}


        [System.ComponentModel.Description("f7e8")]
        public static FontImageSource PowerSocketUs
		{
            get { return CreateImageSource("\uF7E8"); }
		}


        [System.ComponentModel.Description("f7e9")]
        public static FontImageSource Rice
		{
            get { return CreateImageSource("\uF7E9"); }
		}


        [System.ComponentModel.Description("f7ea")]
        public static FontImageSource Ring
		{
            get { return CreateImageSource("\uF7EA"); }
		}


        [System.ComponentModel.Description("f7eb")]
        public static FontImageSource Sass
		{
            get { return CreateImageSource("\uF7EB"); }
		}


        [System.ComponentModel.Description("f7ec")]
        public static FontImageSource SendLock
		{
            get { return CreateImageSource("\uF7EC"); }
		}


        [System.ComponentModel.Description("f7ed")]
        public static FontImageSource SoySauce
		{
            get { return CreateImageSource("\uF7ED"); }
		}


        [System.ComponentModel.Description("f7ee")]
        public static FontImageSource StandardDefinition
		{
            get { return CreateImageSource("\uF7EE"); }
		}


        /// <summary>
        /// An identifier cannot start with a digit, so the channel numbers trail the name. The four
        /// SurroundSound properties hold f7ef to f7f2: 20, 31, 51 and 71 in that order.
        /// </summary>
        [System.ComponentModel.Description("f7ef")]
        public static FontImageSource SurroundSound20
		{
            get { return CreateImageSource("\uF7EF"); }
		}


        [System.ComponentModel.Description("f7f0")]
        public static FontImageSource SurroundSound31
		{
            get { return CreateImageSource("\uF7F0"); }
		}


        [System.ComponentModel.Description("f7f1")]
        public static FontImageSource SurroundSound51
		{
            get { return CreateImageSource("\uF7F1"); }
		}


        [System.ComponentModel.Description("f7f2")]
        public static FontImageSource SurroundSound71
		{
            get { return CreateImageSource("\uF7F2"); }
		}


        [System.ComponentModel.Description("f7f3")]
        public static FontImageSource TelevisionClassic
		{
            get { return CreateImageSource("\uF7F3"); }
		}


        /// <summary>
        /// TextboxPassword returns a drawable glyph source like every other property here. It holds
        /// no text value and reads no input.
        /// </summary>
        [System.ComponentModel.Description("f7f4")]
        public static FontImageSource TextboxPassword
		{
            get { return CreateImageSource("\uF7F4"); }
		}


        [System.ComponentModel.Description("f7f5")]
        public static FontImageSource ThoughtBubble
		{
            get { return CreateImageSource("\uF7F5"); }
		}


        [System.ComponentModel.Description("f7f6")]
        public static FontImageSource ThoughtBubbleOutline
		{
            get { return CreateImageSource("\uF7F6"); }
		}


        [System.ComponentModel.Description("f7f7")]
        public static FontImageSource Trackpad
		{
            get { return CreateImageSource("\uF7F7"); }
		}


        /// <summary>
        /// A worked offset: 0xF7F8 - 0xF78C = 0x6C = 108, so UltraHighDefinition is property 108
        /// from zero. HighDefinition (f7ce) and StandardDefinition (f7ee) sit apart from it,
        /// because placement follows code point, not topic.
        /// </summary>
        [System.ComponentModel.Description("f7f8")]
        public static FontImageSource UltraHighDefinition
		{
            get { return CreateImageSource("\uF7F8"); }
		}


        [System.ComponentModel.Description("f7f9")]
        public static FontImageSource VanPassenger
		{
            get { return CreateImageSource("\uF7F9"); }
		}


        [System.ComponentModel.Description("f7fa")]
        public static FontImageSource VanUtility
		{
            get { return CreateImageSource("\uF7FA"); }
		}


        [System.ComponentModel.Description("f7fb")]
        public static FontImageSource Vanish
		{
            get { return CreateImageSource("\uF7FB"); }
		}


        /// <summary>
        /// Video3d ends in a digit and a lowercase letter. It must be referenced with exactly this
        /// casing, because FontImages.Video3D would not compile.
        /// </summary>
        [System.ComponentModel.Description("f7fc")]
        public static FontImageSource Video3d
		{
            get { return CreateImageSource("\uF7FC"); }
		}


        [System.ComponentModel.Description("f7fd")]
        public static FontImageSource Wall
		{
            get { return CreateImageSource("\uF7FD"); }
		}


        /// <summary>
        /// Xmpp at f7fe is the second-last point below f800. The high byte of the code point
        /// changes after the next property, but every char stays a single UTF-16 unit.
        /// </summary>
        [System.ComponentModel.Description("f7fe")]
        public static FontImageSource Xmpp
		{
            get { return CreateImageSource("\uF7FE"); }
		}


        /// <summary>
        /// AccountMultiplePlusOutline at f7ff comes after Xmpp even though it sorts first
        /// alphabetically. This confirms that declaration order tracks code points, which then roll
        /// over to f800 with AccountPlusOutline.
        /// </summary>
        [System.ComponentModel.Description("f7ff")]
        public static FontImageSource AccountMultiplePlusOutline
		{
            get { return CreateImageSource("\uF7FF"); }
		}


        /// <summary>
        /// A worked offset: 0xF800 - 0xF78C = 0x74 = 116, so AccountPlusOutline is property 116
        /// from zero.
        /// </summary>
        [System.ComponentModel.Description("f800")]
        public static FontImageSource AccountPlusOutline
		{
            get { return CreateImageSource("\uF800"); }
		}


        [System.ComponentModel.Description("f801")]
        public static FontImageSource GoogleAllo
		{
            get { return CreateImageSource("\uF801"); }
		}


        [System.ComponentModel.Description("f802")]
        public static FontImageSource Artist
		{
            get { return CreateImageSource("\uF802"); }
		}


        [System.ComponentModel.Description("f803")]
        public static FontImageSource Atlassian
		{
            get { return CreateImageSource("\uF803"); }
		}


        [System.ComponentModel.Description("f804")]
        public static FontImageSource Azure
		{
            get { return CreateImageSource("\uF804"); }
		}


        [System.ComponentModel.Description("f805")]
        public static FontImageSource Basketball
		{
            get { return CreateImageSource("\uF805"); }
		}


        /// <summary>
        /// BatteryChargingWireless at f806 is followed by nine level variants at f807 to f80f, for
        /// 10 through 90 in steps of ten. A level n maps to 0xF806 + n/10, so 40 gives f80a.
        /// </summary>
        [System.ComponentModel.Description("f806")]
        public static FontImageSource BatteryChargingWireless
		{
            get { return CreateImageSource("\uF806"); }
		}


        [System.ComponentModel.Description("f807")]
        public static FontImageSource BatteryChargingWireless10
		{
            get { return CreateImageSource("\uF807"); }
		}


        [System.ComponentModel.Description("f808")]
        public static FontImageSource BatteryChargingWireless20
		{
            get { return CreateImageSource("\uF808"); }
		}


        [System.ComponentModel.Description("f809")]
        public static FontImageSource BatteryChargingWireless30
		{
            get { return CreateImageSource("\uF809"); }
		}


        [System.ComponentModel.Description("f80a")]
        public static FontImageSource BatteryChargingWireless40
		{
            get { return CreateImageSource("\uF80A"); }
		}


        [System.ComponentModel.Description("f80b")]
        public static FontImageSource BatteryChargingWireless50
		{
            get { return CreateImageSource("\uF80B"); }
		}


        [System.ComponentModel.Description("f80c")]
        public static FontImageSource BatteryChargingWireless60
		{
            get { return CreateImageSource("\uF80C"); }
		}


        [System.ComponentModel.Description("f80d")]
        public static FontImageSource BatteryChargingWireless70
		{
            get { return CreateImageSource("\uF80D"); }
		}


        [System.ComponentModel.Description("f80e")]
        public static FontImageSource BatteryChargingWireless80
		{
            get { return CreateImageSource("\uF80E"); }
		}


        [System.ComponentModel.Description("f80f")]
        public static FontImageSource BatteryChargingWireless90
		{
            get { return CreateImageSource("\uF80F"); }
		}


        /// <summary>
        /// After the nine levels, BatteryChargingWirelessAlert takes f810 and
        /// BatteryChargingWirelessOutline takes f811. That makes eleven consecutive points in the
        /// BatteryChargingWireless group.
        /// </summary>
        [System.ComponentModel.Description("f810")]
        public static FontImageSource BatteryChargingWirelessAlert
		{
            get { return CreateImageSource("\uF810"); }
		}


        [System.ComponentModel.Description("f811")]
        public static FontImageSource BatteryChargingWirelessOutline
		{
            get { return CreateImageSource("\uF811"); }
		}


        [System.ComponentModel.Description("f812")]
        public static FontImageSource Bitcoin
		{
            get { return CreateImageSource("\uF812"); }
		}


        [System.ComponentModel.Description("f813")]
        public static FontImageSource BriefcaseOutline
		{
            get { return CreateImageSource("\uF813"); }
		}


        [System.ComponentModel.Description("f814")]
        public static FontImageSource CellphoneWireless
		{
            get { return CreateImageSource("\uF814"); }
		}


        [System.ComponentModel.Description("f815")]
        public static FontImageSource Clover
		{
            get { return CreateImageSource("\uF815"); }
		}


        [System.ComponentModel.Description("f816")]
        public static FontImageSource CommentQuestion
		{
            get { return CreateImageSource("\uF816"); }
		}


        [System.ComponentModel.Description("f817")]
        public static FontImageSource ContentSaveOutline
		{
            get { return CreateImageSource("\uF817"); }
		}


        [System.ComponentModel.Description("f818")]
        public static FontImageSource DeleteRestore
		{
            get { return CreateImageSource("\uF818"); }
		}


        /// <summary>
        /// Door, DoorClosed and DoorOpen take f819 to f81b. The base name comes first and the
        /// suffixed variants follow alphabetically.
        /// </summary>
        [System.ComponentModel.Description("f819")]
        public static FontImageSource Door
		{
            get { return CreateImageSource("\uF819"); }
		}


        [System.ComponentModel.Description("f81a")]
        public static FontImageSource DoorClosed
		{
            get { return CreateImageSource("\uF81A"); }
		}


        [System.ComponentModel.Description("f81b")]
        public static FontImageSource DoorOpen
		{
            get { return CreateImageSource("\uF81B"); }
		}


        [System.ComponentModel.Description("f81c")]
        public static FontImageSource FanOff
		{
            get { return CreateImageSource("\uF81C"); }
		}


        [System.ComponentModel.Description("f81d")]
        public static FontImageSource FilePercent
		{
            get { return CreateImageSource("\uF81D"); }
		}


        /// <summary>
        /// A worked offset: 0xF81E - 0xF78C = 0x92 = 146, so Finance is property 146 from zero.
        /// </summary>
        [System.ComponentModel.Description("f81e")]
        public static FontImageSource Finance
		{
            get { return CreateImageSource("\uF81E"); }
		}


        [System.ComponentModel.Description("f81f")]
        public static FontImageSource FlashCircle
		{
            get { return CreateImageSource("\uF81F"); }
		}


        [System.ComponentModel.Description("f820")]
        public static FontImageSource FloorPlan
		{
            get { return CreateImageSource("\uF820"); }
		}


        [System.ComponentModel.Description("f821")]
        public static FontImageSource ForumOutline
		{
            get { return CreateImageSource("\uF821"); }
		}


        [System.ComponentModel.Description("f822")]
        public static FontImageSource Golf
		{
            get { return CreateImageSource("\uF822"); }
		}


        [System.ComponentModel.Description("f823")]
        public static FontImageSource GoogleHome
		{
            get { return CreateImageSource("\uF823"); }
		}


        [System.ComponentModel.Description("f824")]
        public static FontImageSource GuyFawkesMask
		{
            get { return CreateImageSource("\uF824"); }
		}


        [System.ComponentModel.Description("f825")]
        public static FontImageSource HomeAccount
		{
            get { return CreateImageSource("\uF825"); }
		}


        /// <summary>
        /// Because all 176 Description values are distinct, a lookup that scans these properties
        /// for a given hex string, such as "f826", can match at most one of them.
        /// </summary>
        [System.ComponentModel.Description("f826")]
        public static FontImageSource HomeHeart
		{
            get { return CreateImageSource("\uF826"); }
		}


        [System.ComponentModel.Description("f827")]
        public static FontImageSource HotTub
		{
            get { return CreateImageSource("\uF827"); }
		}


        [System.ComponentModel.Description("f828")]
        public static FontImageSource Hulu
		{
            get { return CreateImageSource("\uF828"); }
		}


        [System.ComponentModel.Description("f829")]
        public static FontImageSource IceCream
		{
            get { return CreateImageSource("\uF829"); }
		}


        [System.ComponentModel.Description("f82a")]
        public static FontImageSource ImageOff
		{
            get { return CreateImageSource("\uF82A"); }
		}


        [System.ComponentModel.Description("f82b")]
        public static FontImageSource Karate
		{
            get { return CreateImageSource("\uF82B"); }
		}


        [System.ComponentModel.Description("f82c")]
        public static FontImageSource Ladybug
		{
            get { return CreateImageSource("\uF82C"); }
		}


        [System.ComponentModel.Description("f82d")]
        public static FontImageSource Notebook
		{
            get { return CreateImageSource("\uF82D"); }
		}


        [System.ComponentModel.Description("f82e")]
        public static FontImageSource PhoneReturn
		{
            get { return CreateImageSource("\uF82E"); }
		}


        [System.ComponentModel.Description("f82f")]
        public static FontImageSource PokerChip
		{
            get { return CreateImageSource("\uF82F"); }
		}


        /// <summary>
        /// Shape and ShapeOutline take f830 and f831. The base glyph is followed by its Outline
        /// variant, as with Mushroom and MushroomOutline at f7de and f7df.
        /// </summary>
        [System.ComponentModel.Description("f830")]
        public static FontImageSource Shape
		{
            get { return CreateImageSource("\uF830"); }
		}


        [System.ComponentModel.Description("f831")]
        public static FontImageSource ShapeOutline
		{
            get { return CreateImageSource("\uF831"); }
		}


        [System.ComponentModel.Description("f832")]
        public static FontImageSource ShipWheel
		{
            get { return CreateImageSource("\uF832"); }
		}


        [System.ComponentModel.Description("f833")]
        public static FontImageSource SoccerField
		{
            get { return CreateImageSource("\uF833"); }
		}


        /// <summary>
        /// The four Table properties are not all adjacent alphabetically with TableOfContents. They
        /// are TableColumn f834, TableOfContents f835, TableRow f836 and TableSettings f837, in
        /// code-point order.
        /// </summary>
        [System.ComponentModel.Description("f834")]
        public static FontImageSource TableColumn
		{
            get { return CreateImageSource("\uF834"); }
		}


        [System.ComponentModel.Description("f835")]
        public static FontImageSource TableOfContents
		{
            get { return CreateImageSource("\uF835"); }
		}


        [System.ComponentModel.Description("f836")]
        public static FontImageSource TableRow
		{
            get { return CreateImageSource("\uF836"); }
		}


        [System.ComponentModel.Description("f837")]
        public static FontImageSource TableSettings
		{
            get { return CreateImageSource("\uF837"); }
		}


        [System.ComponentModel.Description("f838")]
        public static FontImageSource TelevisionBox
		{
            get { return CreateImageSource("\uF838"); }
		}


        /// <summary>
        /// TelevisionClassicOff at f839 is separated from TelevisionClassic at f7f3. The pairing
        /// exists in the names only; the points themselves are unrelated.
        /// </summary>
        [System.ComponentModel.Description("f839")]
        public static FontImageSource TelevisionClassicOff
		{
            get { return CreateImageSource("\uF839"); }
		}


        [System.ComponentModel.Description("f83a")]
        public static FontImageSource TelevisionOff
		{
            get { return CreateImageSource("\uF83A"); }
		}


        /// <summary>
        /// Towing at f83b is the last and highest point here, at offset 0xAF = 175 from f78c, which
        /// gives 176 properties counting from zero. It still lies below the Private Use Area's
        /// upper bound of U+F8FF.
        /// </summary>
        [System.ComponentModel.Description("f83b")]
        public static FontImageSource Towing
		{
            // Like every getter in FontImages shown here, this one holds no state and can be read
            // from any context that may call CreateImageSource.
            get { return CreateImageSource("\uF83B"); }
		}
	}

}
