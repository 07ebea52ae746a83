/*
 * Provides Xamarin.Forms FontImageSource values as static read-only properties on FontImages, one
 * for each code point from U+F83C through U+F8EC. Each property is expression-bodied, so every
 * read calls CreateImageSource with a one-character string holding its code point and returns
 * whatever that call builds. A DescriptionAttribute on each property repeats the same code point
 * as lowercase hex with no prefix, so the number can be read back through reflection alongside the
 * C# name. The run holds 177 entries in ascending code point order with no gaps and no repeats.
 * The properties share no state, and no order of calls is required.
 */
namespace NorreDor.HealthStewardApp
{
    public static partial class FontImages
    {
        [System.ComponentModel.Description("f83c")]
        public static Xamarin.Forms.FontImageSource UploadMultiple => CreateImageSource("\uF83C");

        [System.ComponentModel.Description("f83d")]
        public static Xamarin.Forms.FontImageSource Video4kBox => CreateImageSource("\uF83D");

        /// <summary>
        /// Each step down the list adds one to the code point. Here f83e follows Video4kBox at f83d
        /// and sits at offset 2 from the first entry at f83c.
        /// </summary>
        [System.ComponentModel.Description("f83e")]
        public static Xamarin.Forms.FontImageSource VideoInputAntenna => CreateImageSource("\uF83E");

        [System.ComponentModel.Description("f83f")]
        public static Xamarin.Forms.FontImageSource VideoInputComponent => CreateImageSource("\uF83F");

        /// <summary>
        /// Going from f83f to f840, the low hex digit wraps and the next digit carries: 0xF83F + 1
        /// = 0xF840. The attribute text changes in two places, yet the sequence is still
        /// contiguous.
        /// </summary>
        [System.ComponentModel.Description("f840")]
        public static Xamarin.Forms.FontImageSource VideoInputHdmi => CreateImageSource("\uF840");

        /// <summary>
        /// The getter is expression-bodied and has no backing field, so each read of
        /// VideoInputSvideo runs CreateImageSource again. Whether two reads give back the same
        /// object is decided by CreateImageSource alone.
        /// </summary>
        [System.ComponentModel.Description("f841")]
        public static Xamarin.Forms.FontImageSource VideoInputSvideo => CreateImageSource("\uF841");

        /// <summary>
        /// There is no setter, so FontImages.ViewDashboardVariant cannot be reassigned. Changing
        /// the glyph means editing the escape and the Description together.
        /// </summary>
        [System.ComponentModel.Description("f842")]
        public static Xamarin.Forms.FontImageSource ViewDashboardVariant => CreateImageSource("\uF842");

        [System.ComponentModel.Description("f843")]
        public static Xamarin.Forms.FontImageSource Vuejs => CreateImageSource("\uF843");

        /// <summary>
        /// Property names are ordinary C# identifiers. Renaming one changes the public surface of
        /// FontImages but not the glyph, because only the escape passed to CreateImageSource
        /// selects the code point.
        /// </summary>
        [System.ComponentModel.Description("f844")]
        public static Xamarin.Forms.FontImageSource Xamarin => CreateImageSource("\uF844");

        [System.ComponentModel.Description("f845")]
        public static Xamarin.Forms.FontImageSource XamarinOutline => CreateImageSource("\uF845");

        [System.ComponentModel.Description("f846")]
        public static Xamarin.Forms.FontImageSource YoutubeCreatorStudio => CreateImageSource("\uF846");

        [System.ComponentModel.Description("f847")]
        public static Xamarin.Forms.FontImageSource YoutubeGaming => CreateImageSource("\uF847");

        /// <summary>
        /// AccountGroup at 0xF848 is 12 places after the first entry (0xF848 − 0xF83C = 0xC = 12).
        /// Counting the first property as index 0, any entry's index equals its code point minus
        /// 0xF83C.
        /// </summary>
        [System.ComponentModel.Description("f848")]
        public static Xamarin.Forms.FontImageSource AccountGroup => CreateImageSource("\uF848");

        [System.ComponentModel.Description("f849")]
        public static Xamarin.Forms.FontImageSource Accusoft => CreateImageSource("\uF849");

        [System.ComponentModel.Description("f84a")]
        public static Xamarin.Forms.FontImageSource Airport => CreateImageSource("\uF84A");

        [System.ComponentModel.Description("f84b")]
        public static Xamarin.Forms.FontImageSource ArrowCollapseHorizontal => CreateImageSource("\uF84B");

        [System.ComponentModel.Description("f84c")]
        public static Xamarin.Forms.FontImageSource ArrowCollapseVertical => CreateImageSource("\uF84C");

        [System.ComponentModel.Description("f84d")]
        public static Xamarin.Forms.FontImageSource ArrowExpandHorizontal => CreateImageSource("\uF84D");

        [System.ComponentModel.Description("f84e")]
        public static Xamarin.Forms.FontImageSource ArrowExpandVertical => CreateImageSource("\uF84E");

        [System.ComponentModel.Description("f84f")]
        public static Xamarin.Forms.FontImageSource AugmentedReality => CreateImageSource("\uF84F");

        /// <summary>
        /// Badminton at f850 has offset 0x14 = 20, so it is the 21st property in the list.
        /// </summary>
        [System.ComponentModel.Description("f850")]
        public static Xamarin.Forms.FontImageSource Badminton => CreateImageSource("\uF850");

        [System.ComponentModel.Description("f851")]
        public static Xamarin.Forms.FontImageSource Baseball => CreateImageSource("\uF851");

        [System.ComponentModel.Description("f852")]
        public static Xamarin.Forms.FontImageSource BaseballBat => CreateImageSource("\uF852");

        [System.ComponentModel.Description("f853")]
        public static Xamarin.Forms.FontImageSource BottleWine => CreateImageSource("\uF853");

        [System.ComponentModel.Description("f854")]
        public static Xamarin.Forms.FontImageSource CheckOutline => CreateImageSource("\uF854");

        [System.ComponentModel.Description("f855")]
        public static Xamarin.Forms.FontImageSource CheckboxIntermediate => CreateImageSource("\uF855");

        [System.ComponentModel.Description("f856")]
        public static Xamarin.Forms.FontImageSource ChessKing => CreateImageSource("\uF856");

        [System.ComponentModel.Description("f857")]
        public static Xamarin.Forms.FontImageSource ChessKnight => CreateImageSource("\uF857");

        [System.ComponentModel.Description("f858")]
        public static Xamarin.Forms.FontImageSource ChessPawn => CreateImageSource("\uF858");

        [System.ComponentModel.Description("f859")]
        public static Xamarin.Forms.FontImageSource ChessQueen => CreateImageSource("\uF859");

        [System.ComponentModel.Description("f85a")]
        public static Xamarin.Forms.FontImageSource ChessRook => CreateImageSource("\uF85A");

        /// <summary>
        /// ChessBishop at f85b comes after ChessRook because the list follows code point order, not
        /// name order. A new entry belongs at the position its code point dictates, which keeps the
        /// one-step spacing easy to check.
        /// </summary>
        [System.ComponentModel.Description("f85b")]
        public static Xamarin.Forms.FontImageSource ChessBishop => CreateImageSource("\uF85B");

        [System.ComponentModel.Description("f85c")]
        public static Xamarin.Forms.FontImageSource ClipboardPulse => CreateImageSource("\uF85C");

        [System.ComponentModel.Description("f85d")]
        public static Xamarin.Forms.FontImageSource ClipboardPulseOutline => CreateImageSource("\uF85D");

        [System.ComponentModel.Description("f85e")]
        public static Xamarin.Forms.FontImageSource CommentMultiple => CreateImageSource("\uF85E");

        [System.ComponentModel.Description("f85f")]
        public static Xamarin.Forms.FontImageSource CommentTextMultiple => CreateImageSource("\uF85F");

        [System.ComponentModel.Description("f860")]
        public static Xamarin.Forms.FontImageSource CommentTextMultipleOutline => CreateImageSource("\uF860");

        [System.ComponentModel.Description("f861")]
        public static Xamarin.Forms.FontImageSource Crane => CreateImageSource("\uF861");

        [System.ComponentModel.Description("f862")]
        public static Xamarin.Forms.FontImageSource Curling => CreateImageSource("\uF862");

        [System.ComponentModel.Description("f863")]
        public static Xamarin.Forms.FontImageSource CurrencyBdt => CreateImageSource("\uF863");

        [System.ComponentModel.Description("f864")]
        public static Xamarin.Forms.FontImageSource CurrencyKzt => CreateImageSource("\uF864");

        [System.ComponentModel.Description("f865")]
        public static Xamarin.Forms.FontImageSource DatabaseSearch => CreateImageSource("\uF865");

        [System.ComponentModel.Description("f866")]
        public static Xamarin.Forms.FontImageSource DiceD12 => CreateImageSource("\uF866");

        [System.ComponentModel.Description("f867")]
        public static Xamarin.Forms.FontImageSource Docker => CreateImageSource("\uF867");

        [System.ComponentModel.Description("f868")]
        public static Xamarin.Forms.FontImageSource DoorbellVideo => CreateImageSource("\uF868");

        /// <summary>
        /// 0xF869 − 0xF83C = 0x2D = 45, so Ethereum is at index 45.
        /// </summary>
        [System.ComponentModel.Description("f869")]
        public static Xamarin.Forms.FontImageSource Ethereum => CreateImageSource("\uF869");

        [System.ComponentModel.Description("f86a")]
        public static Xamarin.Forms.FontImageSource EyePlus => CreateImageSource("\uF86A");

        [System.ComponentModel.Description("f86b")]
        public static Xamarin.Forms.FontImageSource EyePlusOutline => CreateImageSource("\uF86B");

        [System.ComponentModel.Description("f86c")]
        public static Xamarin.Forms.FontImageSource EyeSettings => CreateImageSource("\uF86C");

        [System.ComponentModel.Description("f86d")]
        public static Xamarin.Forms.FontImageSource EyeSettingsOutline => CreateImageSource("\uF86D");

        [System.ComponentModel.Description("f86e")]
        public static Xamarin.Forms.FontImageSource FileQuestion => CreateImageSource("\uF86E");

        [System.ComponentModel.Description("f86f")]
        public static Xamarin.Forms.FontImageSource FolderNetwork => CreateImageSource("\uF86F");

        /// <summary>
        /// 0xF870 is 63600 in decimal and lies 0x34 = 52 places after the first entry.
        /// </summary>
        [System.ComponentModel.Description("f870")]
        public static Xamarin.Forms.FontImageSource FunctionVariant => CreateImageSource("\uF870");

        [System.ComponentModel.Description("f871")]
        public static Xamarin.Forms.FontImageSource GarageAlert => CreateImageSource("\uF871");

        [System.ComponentModel.Description("f872")]
        public static Xamarin.Forms.FontImageSource GaugeEmpty => CreateImageSource("\uF872");

        [System.ComponentModel.Description("f873")]
        public static Xamarin.Forms.FontImageSource GaugeFull => CreateImageSource("\uF873");

        [System.ComponentModel.Description("f874")]
        public static Xamarin.Forms.FontImageSource GaugeLow => CreateImageSource("\uF874");

        [System.ComponentModel.Description("f875")]
        public static Xamarin.Forms.FontImageSource GlassWine => CreateImageSource("\uF875");

        [System.ComponentModel.Description("f876")]
        public static Xamarin.Forms.FontImageSource Graphql => CreateImageSource("\uF876");

        [System.ComponentModel.Description("f877")]
        public static Xamarin.Forms.FontImageSource HighDefinitionBox => CreateImageSource("\uF877");

        [System.ComponentModel.Description("f878")]
        public static Xamarin.Forms.FontImageSource HockeyPuck => CreateImageSource("\uF878");

        [System.ComponentModel.Description("f879")]
        public static Xamarin.Forms.FontImageSource HockeySticks => CreateImageSource("\uF879");

        [System.ComponentModel.Description("f87a")]
        public static Xamarin.Forms.FontImageSource HomeAlert => CreateImageSource("\uF87A");

        [System.ComponentModel.Description("f87b")]
        public static Xamarin.Forms.FontImageSource ImagePlus => CreateImageSource("\uF87B");

        [System.ComponentModel.Description("f87c")]
        public static Xamarin.Forms.FontImageSource Jquery => CreateImageSource("\uF87C");

        [System.ComponentModel.Description("f87d")]
        public static Xamarin.Forms.FontImageSource Lifebuoy => CreateImageSource("\uF87D");

        [System.ComponentModel.Description("f87e")]
        public static Xamarin.Forms.FontImageSource MixedReality => CreateImageSource("\uF87E");

        [System.ComponentModel.Description("f87f")]
        public static Xamarin.Forms.FontImageSource Nativescript => CreateImageSource("\uF87F");

        /// <summary>
        /// Onepassword at f880 has 0xF880 − 0xF83C = 0x44 = 68 entries before it.
        /// </summary>
        [System.ComponentModel.Description("f880")]
        public static Xamarin.Forms.FontImageSource Onepassword => CreateImageSource("\uF880");

        [System.ComponentModel.Description("f881")]
        public static Xamarin.Forms.FontImageSource Patreon => CreateImageSource("\uF881");

        [System.ComponentModel.Description("f882")]
        public static Xamarin.Forms.FontImageSource Paypal => CreateImageSource("\uF882");

        [System.ComponentModel.Description("f883")]
        public static Xamarin.Forms.FontImageSource Peace => CreateImageSource("\uF883");

        [System.ComponentModel.Description("f884")]
        public static Xamarin.Forms.FontImageSource PhoneRotateLandscape => CreateImageSource("\uF884");

        [System.ComponentModel.Description("f885")]
        public static Xamarin.Forms.FontImageSource PhoneRotatePortrait => CreateImageSource("\uF885");

        [System.ComponentModel.Description("f886")]
        public static Xamarin.Forms.FontImageSource Pier => CreateImageSource("\uF886");

        [System.ComponentModel.Description("f887")]
        public static Xamarin.Forms.FontImageSource PierCrane => CreateImageSource("\uF887");

        [System.ComponentModel.Description("f888")]
        public static Xamarin.Forms.FontImageSource PipeLeak => CreateImageSource("\uF888");

        [System.ComponentModel.Description("f889")]
        public static Xamarin.Forms.FontImageSource Piston => CreateImageSource("\uF889");

        [System.ComponentModel.Description("f88a")]
        public static Xamarin.Forms.FontImageSource PlayNetwork => CreateImageSource("\uF88A");

        [System.ComponentModel.Description("f88b")]
        public static Xamarin.Forms.FontImageSource Reminder => CreateImageSource("\uF88B");

        [System.ComponentModel.Description("f88c")]
        public static Xamarin.Forms.FontImageSource RoomService => CreateImageSource("\uF88C");

        [System.ComponentModel.Description("f88d")]
        public static Xamarin.Forms.FontImageSource Salesforce => CreateImageSource("\uF88D");

        [System.ComponentModel.Description("f88e")]
        public static Xamarin.Forms.FontImageSource ShieldAccount => CreateImageSource("\uF88E");

        /// <summary>
        /// 0xF88F is 63631 in decimal, index 0x53 = 83 in the list.
        /// </summary>
        [System.ComponentModel.Description("f88f")]
        public static Xamarin.Forms.FontImageSource Teach => CreateImageSource("\uF88F");

        [System.ComponentModel.Description("f890")]
        public static Xamarin.Forms.FontImageSource ThermostatBox => CreateImageSource("\uF890");

        [System.ComponentModel.Description("f891")]
        public static Xamarin.Forms.FontImageSource Tractor => CreateImageSource("\uF891");

        [System.ComponentModel.Description("f892")]
        public static Xamarin.Forms.FontImageSource VectorEllipse => CreateImageSource("\uF892");

        [System.ComponentModel.Description("f893")]
        public static Xamarin.Forms.FontImageSource VirtualReality => CreateImageSource("\uF893");

        [System.ComponentModel.Description("f894")]
        public static Xamarin.Forms.FontImageSource WatchExportVariant => CreateImageSource("\uF894");

        [System.ComponentModel.Description("f895")]
        public static Xamarin.Forms.FontImageSource WatchImportVariant => CreateImageSource("\uF895");

        [System.ComponentModel.Description("f896")]
        public static Xamarin.Forms.FontImageSource WatchVariant => CreateImageSource("\uF896");

        [System.ComponentModel.Description("f897")]
        public static Xamarin.Forms.FontImageSource WeatherHurricane => CreateImageSource("\uF897");

        [System.ComponentModel.Description("f898")]
        public static Xamarin.Forms.FontImageSource AccountHeart => CreateImageSource("\uF898");

        [System.ComponentModel.Description("f899")]
        public static Xamarin.Forms.FontImageSource Alien => CreateImageSource("\uF899");

        [System.ComponentModel.Description("f89a")]
        public static Xamarin.Forms.FontImageSource Anvil => CreateImageSource("\uF89A");

        /// <summary>
        /// Trailing digits such as 10, 50 and 70 in the BatteryCharging names belong only to the
        /// identifiers. The code point used here is 0xF89B, chosen by the escape alone.
        /// </summary>
        [System.ComponentModel.Description("f89b")]
        public static Xamarin.Forms.FontImageSource BatteryCharging10 => CreateImageSource("\uF89B");

        [System.ComponentModel.Description("f89c")]
        public static Xamarin.Forms.FontImageSource BatteryCharging50 => CreateImageSource("\uF89C");

        [System.ComponentModel.Description("f89d")]
        public static Xamarin.Forms.FontImageSource BatteryCharging70 => CreateImageSource("\uF89D");

        [System.ComponentModel.Description("f89e")]
        public static Xamarin.Forms.FontImageSource BatteryChargingOutline => CreateImageSource("\uF89E");

        /// <summary>
        /// BedEmpty at f89f is followed by f8a0, where the middle hex digit moves from 9 to a.
        /// Since 0xF89F + 1 = 0xF8A0, the two entries are still one step apart.
        /// </summary>
        [System.ComponentModel.Description("f89f")]
        public static Xamarin.Forms.FontImageSource BedEmpty => CreateImageSource("\uF89F");

        [System.ComponentModel.Description("f8a0")]
        public static Xamarin.Forms.FontImageSource BorderAllVariant => CreateImageSource("\uF8A0");

        [System.ComponentModel.Description("f8a1")]
        public static Xamarin.Forms.FontImageSource BorderBottomVariant => CreateImageSource("\uF8A1");

        [System.ComponentModel.Description("f8a2")]
        public static Xamarin.Forms.FontImageSource BorderLeftVariant => CreateImageSource("\uF8A2");

        [System.ComponentModel.Description("f8a3")]
        public static Xamarin.Forms.FontImageSource BorderNoneVariant => CreateImageSource("\uF8A3");

        [System.ComponentModel.Description("f8a4")]
        public static Xamarin.Forms.FontImageSource BorderRightVariant => CreateImageSource("\uF8A4");

        [System.ComponentModel.Description("f8a5")]
        public static Xamarin.Forms.FontImageSource BorderTopVariant => CreateImageSource("\uF8A5");

        [System.ComponentModel.Description("f8a6")]
        public static Xamarin.Forms.FontImageSource CalendarEdit => CreateImageSource("\uF8A6");

        [System.ComponentModel.Description("f8a7")]
        public static Xamarin.Forms.FontImageSource ClipboardCheckOutline => CreateImageSource("\uF8A7");

        [System.ComponentModel.Description("f8a8")]
        public static Xamarin.Forms.FontImageSource ConsoleNetwork => CreateImageSource("\uF8A8");

        [System.ComponentModel.Description("f8a9")]
        public static Xamarin.Forms.FontImageSource FileCompare => CreateImageSource("\uF8A9");

        [System.ComponentModel.Description("f8aa")]
        public static Xamarin.Forms.FontImageSource FireTruck => CreateImageSource("\uF8AA");

        [System.ComponentModel.Description("f8ab")]
        public static Xamarin.Forms.FontImageSource FolderKey => CreateImageSource("\uF8AB");

        [System.ComponentModel.Description("f8ac")]
        public static Xamarin.Forms.FontImageSource FolderKeyNetwork => CreateImageSource("\uF8AC");

        [System.ComponentModel.Description("f8ad")]
        public static Xamarin.Forms.FontImageSource Gpu => CreateImageSource("\uF8AD");

        [System.ComponentModel.Description("f8ae")]
        public static Xamarin.Forms.FontImageSource HomeCurrencyUsd => CreateImageSource("\uF8AE");

        [System.ComponentModel.Description("f8af")]
        public static Xamarin.Forms.FontImageSource InboxMultiple => CreateImageSource("\uF8AF");

        [System.ComponentModel.Description("f8b0")]
        public static Xamarin.Forms.FontImageSource LanguageLua => CreateImageSource("\uF8B0");

        [System.ComponentModel.Description("f8b1")]
        public static Xamarin.Forms.FontImageSource LockSmart => CreateImageSource("\uF8B1");

        [System.ComponentModel.Description("f8b2")]
        public static Xamarin.Forms.FontImageSource MicrophoneMinus => CreateImageSource("\uF8B2");

        [System.ComponentModel.Description("f8b3")]
        public static Xamarin.Forms.FontImageSource MicrophonePlus => CreateImageSource("\uF8B3");

        /// <summary>
        /// PaletteSwatch at 0xF8B4 is 63668 in decimal, index 0x78 = 120.
        /// </summary>
        [System.ComponentModel.Description("f8b4")]
        public static Xamarin.Forms.FontImageSource PaletteSwatch => CreateImageSource("\uF8B4");

        [System.ComponentModel.Description("f8b5")]
        public static Xamarin.Forms.FontImageSource PeriodicTable => CreateImageSource("\uF8B5");

        [System.ComponentModel.Description("f8b6")]
        public static Xamarin.Forms.FontImageSource Pickaxe => CreateImageSource("\uF8B6");

        [System.ComponentModel.Description("f8b7")]
        public static Xamarin.Forms.FontImageSource QrcodeEdit => CreateImageSource("\uF8B7");

        [System.ComponentModel.Description("f8b8")]
        public static Xamarin.Forms.FontImageSource RemoteDesktop => CreateImageSource("\uF8B8");

        [System.ComponentModel.Description("f8b9")]
        public static Xamarin.Forms.FontImageSource Sausage => CreateImageSource("\uF8B9");

        [System.ComponentModel.Description("f8ba")]
        public static Xamarin.Forms.FontImageSource SettingsOutline => CreateImageSource("\uF8BA");

        /// <summary>
        /// SignalCellular1 to SignalCellular3 take three consecutive code points, 0xF8BB through
        /// 0xF8BD, and SignalCellularOutline takes the next one, 0xF8BE.
        /// </summary>
        [System.ComponentModel.Description("f8bb")]
        public static Xamarin.Forms.FontImageSource SignalCellular1 => CreateImageSource("\uF8BB");

        [System.ComponentModel.Description("f8bc")]
        public static Xamarin.Forms.FontImageSource SignalCellular2 => CreateImageSource("\uF8BC");

        [System.ComponentModel.Description("f8bd")]
        public static Xamarin.Forms.FontImageSource SignalCellular3 => CreateImageSource("\uF8BD");

        [System.ComponentModel.Description("f8be")]
        public static Xamarin.Forms.FontImageSource SignalCellularOutline => CreateImageSource("\uF8BE");

        [System.ComponentModel.Description("f8bf")]
        public static Xamarin.Forms.FontImageSource Ssh => CreateImageSource("\uF8BF");

        [System.ComponentModel.Description("f8c0")]
        public static Xamarin.Forms.FontImageSource SwapHorizontalVariant => CreateImageSource("\uF8C0");

        [System.ComponentModel.Description("f8c1")]
        public static Xamarin.Forms.FontImageSource SwapVerticalVariant => CreateImageSource("\uF8C1");

        [System.ComponentModel.Description("f8c2")]
        public static Xamarin.Forms.FontImageSource Tooth => CreateImageSource("\uF8C2");

        [System.ComponentModel.Description("f8c3")]
        public static Xamarin.Forms.FontImageSource TrainVariant => CreateImageSource("\uF8C3");

        /// <summary>
        /// AccountMultipleCheck at 0xF8C4 is index 0x88 = 136.
        /// </summary>
        [System.ComponentModel.Description("f8c4")]
        public static Xamarin.Forms.FontImageSource AccountMultipleCheck => CreateImageSource("\uF8C4");

        [System.ComponentModel.Description("f8c5")]
        public static Xamarin.Forms.FontImageSource AmazonAlexa => CreateImageSource("\uF8C5");

        [System.ComponentModel.Description("f8c6")]
        public static Xamarin.Forms.FontImageSource Arch => CreateImageSource("\uF8C6");

        [System.ComponentModel.Description("f8c7")]
        public static Xamarin.Forms.FontImageSource Axe => CreateImageSource("\uF8C7");

        [System.ComponentModel.Description("f8c8")]
        public static Xamarin.Forms.FontImageSource BullseyeArrow => CreateImageSource("\uF8C8");

        [System.ComponentModel.Description("f8c9")]
        public static Xamarin.Forms.FontImageSource BusClock => CreateImageSource("\uF8C9");

        [System.ComponentModel.Description("f8ca")]
        public static Xamarin.Forms.FontImageSource CameraAccount => CreateImageSource("\uF8CA");

        [System.ComponentModel.Description("f8cb")]
        public static Xamarin.Forms.FontImageSource CameraImage => CreateImageSource("\uF8CB");

        [System.ComponentModel.Description("f8cc")]
        public static Xamarin.Forms.FontImageSource CarLimousine => CreateImageSource("\uF8CC");

        [System.ComponentModel.Description("f8cd")]
        public static Xamarin.Forms.FontImageSource CardsClub => CreateImageSource("\uF8CD");

        [System.ComponentModel.Description("f8ce")]
        public static Xamarin.Forms.FontImageSource CardsDiamond => CreateImageSource("\uF8CE");

        [System.ComponentModel.Description("f8cf")]
        public static Xamarin.Forms.FontImageSource CardsHeart => CreateImageSource("\uF8CF");

        [System.ComponentModel.Description("f8d0")]
        public static Xamarin.Forms.FontImageSource CardsSpade => CreateImageSource("\uF8D0");

        [System.ComponentModel.Description("f8d1")]
        public static Xamarin.Forms.FontImageSource CellphoneText => CreateImageSource("\uF8D1");

        [System.ComponentModel.Description("f8d2")]
        public static Xamarin.Forms.FontImageSource CellphoneMessage => CreateImageSource("\uF8D2");

        [System.ComponentModel.Description("f8d3")]
        public static Xamarin.Forms.FontImageSource ChartMultiline => CreateImageSource("\uF8D3");

        [System.ComponentModel.Description("f8d4")]
        public static Xamarin.Forms.FontImageSource CircleEditOutline => CreateImageSource("\uF8D4");

        [System.ComponentModel.Description("f8d5")]
        public static Xamarin.Forms.FontImageSource Cogs => CreateImageSource("\uF8D5");

        /// <summary>
        /// 0xF8D6 is 63702 in decimal, index 0x9A = 154.
        /// </summary>
        [System.ComponentModel.Description("f8d6")]
        public static Xamarin.Forms.FontImageSource CreditCardSettings => CreateImageSource("\uF8D6");

        [System.ComponentModel.Description("f8d7")]
        public static Xamarin.Forms.FontImageSource DeathStar => CreateImageSource("\uF8D7");

        [System.ComponentModel.Description("f8d8")]
        public static Xamarin.Forms.FontImageSource DeathStarVariant => CreateImageSource("\uF8D8");

        [System.ComponentModel.Description("f8d9")]
        public static Xamarin.Forms.FontImageSource Debian => CreateImageSource("\uF8D9");

        [System.ComponentModel.Description("f8da")]
        public static Xamarin.Forms.FontImageSource Fedora => CreateImageSource("\uF8DA");

        [System.ComponentModel.Description("f8db")]
        public static Xamarin.Forms.FontImageSource FileUndo => CreateImageSource("\uF8DB");

        [System.ComponentModel.Description("f8dc")]
        public static Xamarin.Forms.FontImageSource FloorLamp => CreateImageSource("\uF8DC");

        [System.ComponentModel.Description("f8dd")]
        public static Xamarin.Forms.FontImageSource FolderEdit => CreateImageSource("\uF8DD");

        [System.ComponentModel.Description("f8de")]
        public static Xamarin.Forms.FontImageSource FormatColumns => CreateImageSource("\uF8DE");

        [System.ComponentModel.Description("f8df")]
        public static Xamarin.Forms.FontImageSource Freebsd => CreateImageSource("\uF8DF");

        /// <summary>
        /// GateAnd through GateXor fill f8e0 to f8e6, seven consecutive code points in a row, each
        /// a one-character string like every other entry.
        /// </summary>
        [System.ComponentModel.Description("f8e0")]
        public static Xamarin.Forms.FontImageSource GateAnd => CreateImageSource("\uF8E0");

        [System.ComponentModel.Description("f8e1")]
        public static Xamarin.Forms.FontImageSource GateNand => CreateImageSource("\uF8E1");

        [System.ComponentModel.Description("f8e2")]
        public static Xamarin.Forms.FontImageSource GateNor => CreateImageSource("\uF8E2");

        [System.ComponentModel.Description("f8e3")]
        public static Xamarin.Forms.FontImageSource GateNot => CreateImageSource("\uF8E3");

        [System.ComponentModel.Description("f8e4")]
        public static Xamarin.Forms.FontImageSource GateOr => CreateImageSource("\uF8E4");

        [System.ComponentModel.Description("f8e5")]
        public static Xamarin.Forms.FontImageSource GateXnor => CreateImageSource("\uF8E5");

        [System.ComponentModel.Description("f8e6")]
        public static Xamarin.Forms.FontImageSource GateXor => CreateImageSource("\uF8E6");

        /// <summary>
        /// Gentoo at f8e7 has offset 0xAB = 171 from the first property.
        /// </summary>
        [System.ComponentModel.Description("f8e7")]
        public static Xamarin.Forms.FontImageSource Gentoo => CreateImageSource("\uF8E7");

        [System.ComponentModel.Description("f8e8")]
        public static Xamarin.Forms.FontImageSource GlobeModel => CreateImageSource("\uF8E8");

        [System.ComponentModel.Description("f8e9")]
        public static Xamarin.Forms.FontImageSource Hammer => CreateImageSource("\uF8E9");

        [System.ComponentModel.Description("f8ea")]
        public static Xamarin.Forms.FontImageSource HomeLock => CreateImageSource("\uF8EA");

        [System.ComponentModel.Description("f8eb")]
        public static Xamarin.Forms.FontImageSource HomeLockOpen => CreateImageSource("\uF8EB");

        /// <summary>
        /// Last entry: 0xF8EC − 0xF83C = 0xB0 = 176. With the first property at index 0, the list
        /// therefore holds 177 properties, matching the F83C-F8EC range in the file name. 0xF8EC is
        /// 63724 in decimal and sits 19 below U+F8FF, the top of the Private Use Area in the Basic
        /// Multilingual Plane.
        /// </summary>
        [System.ComponentModel.Description("f8ec")]
        public static Xamarin.Forms.FontImageSource LinuxMint => CreateImageSource("\uF8EC");
    }
}
