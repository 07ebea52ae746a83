/*
 * Exposes one icon glyph per code point, from F577 to F627, as a static FontImageSource property
 * on the partial FontImages class. Each getter passes a one-character string to CreateImageSource
 * and returns whatever that method builds. The property keeps no field, so every read repeats the
 * call. A DescriptionAttribute on each property holds the same code point as lowercase hex text,
 * so the glyph's code can be read back through reflection without decoding the string. Entries are
 * ordered by code point, rising by one each time, and not by name.
 */
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp
{
    public static partial class FontImages
    {
        [System.ComponentModel.DescriptionAttribute("f577")]
        public static FontImageSource Vimeo => CreateImageSource("\uf577");

        /// <summary>
        /// The getter is an expression body with no backing field, so nothing is cached here. Each
        /// access calls CreateImageSource again with the same string, and the caller gets whatever
        /// that call returns.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("f578")]
        public static FontImageSource Venmo => CreateImageSource("\uf578");

        [System.ComponentModel.DescriptionAttribute("f579")]
        public static FontImageSource Vk => CreateImageSource("\uf579");

        [System.ComponentModel.DescriptionAttribute("f57a")]
        public static FontImageSource VkBox => CreateImageSource("\uf57a");

        [System.ComponentModel.DescriptionAttribute("f57b")]
        public static FontImageSource VkCircle => CreateImageSource("\uf57b");

        [System.ComponentModel.DescriptionAttribute("f57c")]
        public static FontImageSource Vlc => CreateImageSource("\uf57c");

        /// <summary>
        /// DescriptionAttribute is written with its full namespace because the file imports only
        /// Xamarin.Forms. A using for System.ComponentModel would allow the short form and would
        /// attach the same attribute.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("f57d")]
        public static FontImageSource Voicemail => CreateImageSource("\uf57d");

        /// <summary>
        /// VolumeHigh, VolumeLow, VolumeMedium and VolumeOff take the consecutive codes f57e to
        /// f581. They are listed in alphabetical order, which here is also code-point order.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("f57e")]
        public static FontImageSource VolumeHigh => CreateImageSource("\uf57e");

        [System.ComponentModel.DescriptionAttribute("f57f")]
        public static FontImageSource VolumeLow => CreateImageSource("\uf57f");

        [System.ComponentModel.DescriptionAttribute("f580")]
        public static FontImageSource VolumeMedium => CreateImageSource("\uf580");

        [System.ComponentModel.DescriptionAttribute("f581")]
        public static FontImageSource VolumeOff => CreateImageSource("\uf581");

        [System.ComponentModel.DescriptionAttribute("f582")]
        public static FontImageSource Vpn => CreateImageSource("\uf582");

        /// <summary>
        /// Each step down the file adds one to the code point: Walk is f583, Wallet f584,
        /// WalletGiftcard f585. A new glyph cannot be slotted between two neighbours without
        /// renumbering them, and the range F577 to F627 has no unused value left.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("f583")]
        public static FontImageSource Walk => CreateImageSource("\uf583");

        [System.ComponentModel.DescriptionAttribute("f584")]
        public static FontImageSource Wallet => CreateImageSource("\uf584");

        [System.ComponentModel.DescriptionAttribute("f585")]
        public static FontImageSource WalletGiftcard => CreateImageSource("\uf585");

        [System.ComponentModel.DescriptionAttribute("f586")]
        public static FontImageSource WalletMembership => CreateImageSource("\uf586");

        [System.ComponentModel.DescriptionAttribute("f587")]
        public static FontImageSource WalletTravel => CreateImageSource("\uf587");

        [System.ComponentModel.DescriptionAttribute("f588")]
        public static FontImageSource Wan => CreateImageSource("\uf588");

        /// <summary>
        /// Identical string literals are interned by C#, so repeated reads of a property pass the
        /// same string instance to CreateImageSource. The method still runs on every read.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("f589")]
        public static FontImageSource Watch => CreateImageSource("\uf589");

        [System.ComponentModel.DescriptionAttribute("f58a")]
        public static FontImageSource WatchExport => CreateImageSource("\uf58a");

        [System.ComponentModel.DescriptionAttribute("f58b")]
        public static FontImageSource WatchImport => CreateImageSource("\uf58b");

        [System.ComponentModel.DescriptionAttribute("f58c")]
        public static FontImageSource Water => CreateImageSource("\uf58c");

        [System.ComponentModel.DescriptionAttribute("f58d")]
        public static FontImageSource WaterOff => CreateImageSource("\uf58d");

        [System.ComponentModel.DescriptionAttribute("f58e")]
        public static FontImageSource WaterPercent => CreateImageSource("\uf58e");

        [System.ComponentModel.DescriptionAttribute("f58f")]
        public static FontImageSource WaterPump => CreateImageSource("\uf58f");

        /// <summary>
        /// The Weather entries form one unbroken block of fifteen codes, f590 to f59e.
        /// CreateImageSource receives nothing but the single character, so the only thing that
        /// tells these glyphs apart is that code point.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("f590")]
        public static FontImageSource WeatherCloudy => CreateImageSource("\uf590");

        [System.ComponentModel.DescriptionAttribute("f591")]
        public static FontImageSource WeatherFog => CreateImageSource("\uf591");

        [System.ComponentModel.DescriptionAttribute("f592")]
        public static FontImageSource WeatherHail => CreateImageSource("\uf592");

        [System.ComponentModel.DescriptionAttribute("f593")]
        public static FontImageSource WeatherLightning => CreateImageSource("\uf593");

        [System.ComponentModel.DescriptionAttribute("f594")]
        public static FontImageSource WeatherNight => CreateImageSource("\uf594");

        [System.ComponentModel.DescriptionAttribute("f595")]
        public static FontImageSource WeatherPartlycloudy => CreateImageSource("\uf595");

        [System.ComponentModel.DescriptionAttribute("f596")]
        public static FontImageSource WeatherPouring => CreateImageSource("\uf596");

        [System.ComponentModel.DescriptionAttribute("f597")]
        public static FontImageSource WeatherRainy => CreateImageSource("\uf597");

        [System.ComponentModel.DescriptionAttribute("f598")]
        public static FontImageSource WeatherSnowy => CreateImageSource("\uf598");

        /// <summary>
        /// WeatherSunny at f599 is followed by f59a. The low digit moves from 9 to a, not to a
        /// two-digit 10, and the description follows the same hex spelling.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("f599")]
        public static FontImageSource WeatherSunny => CreateImageSource("\uf599");

        [System.ComponentModel.DescriptionAttribute("f59a")]
        public static FontImageSource WeatherSunset => CreateImageSource("\uf59a");

        [System.ComponentModel.DescriptionAttribute("f59b")]
        public static FontImageSource WeatherSunsetDown => CreateImageSource("\uf59b");

        [System.ComponentModel.DescriptionAttribute("f59c")]
        public static FontImageSource WeatherSunsetUp => CreateImageSource("\uf59c");

        [System.ComponentModel.DescriptionAttribute("f59d")]
        public static FontImageSource WeatherWindy => CreateImageSource("\uf59d");

        [System.ComponentModel.DescriptionAttribute("f59e")]
        public static FontImageSource WeatherWindyVariant => CreateImageSource("\uf59e");

        [System.ComponentModel.DescriptionAttribute("f59f")]
        public static FontImageSource Web => CreateImageSource("\uf59f");

        [System.ComponentModel.DescriptionAttribute("f5a0")]
        public static FontImageSource Webcam => CreateImageSource("\uf5a0");

        /// <summary>
        /// The count can be checked by arithmetic. 0xF5A1 is 0xF577 plus 0x2A, and Weight sits 42
        /// entries after the first property, which matches one code point per entry.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("f5a1")]
        public static FontImageSource Weight => CreateImageSource("\uf5a1");

        [System.ComponentModel.DescriptionAttribute("f5a2")]
        public static FontImageSource WeightKilogram => CreateImageSource("\uf5a2");

        [System.ComponentModel.DescriptionAttribute("f5a3")]
        public static FontImageSource Whatsapp => CreateImageSource("\uf5a3");

        [System.ComponentModel.DescriptionAttribute("f5a4")]
        public static FontImageSource WheelchairAccessibility => CreateImageSource("\uf5a4");

        [System.ComponentModel.DescriptionAttribute("f5a5")]
        public static FontImageSource WhiteBalanceAuto => CreateImageSource("\uf5a5");

        [System.ComponentModel.DescriptionAttribute("f5a6")]
        public static FontImageSource WhiteBalanceIncandescent => CreateImageSource("\uf5a6");

        [System.ComponentModel.DescriptionAttribute("f5a7")]
        public static FontImageSource WhiteBalanceIridescent => CreateImageSource("\uf5a7");

        [System.ComponentModel.DescriptionAttribute("f5a8")]
        public static FontImageSource WhiteBalanceSunny => CreateImageSource("\uf5a8");

        /// <summary>
        /// FontImageSource has Glyph, FontFamily, Color and Size properties. This line supplies
        /// only the glyph text, so any family, colour or size on the result comes from
        /// CreateImageSource or from whoever uses the returned object.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("f5a9")]
        public static FontImageSource Wifi => CreateImageSource("\uf5a9");

        [System.ComponentModel.DescriptionAttribute("f5aa")]
        public static FontImageSource WifiOff => CreateImageSource("\uf5aa");

        [System.ComponentModel.DescriptionAttribute("f5ab")]
        public static FontImageSource Wii => CreateImageSource("\uf5ab");

        [System.ComponentModel.DescriptionAttribute("f5ac")]
        public static FontImageSource Wikipedia => CreateImageSource("\uf5ac");

        /// <summary>
        /// WindowClose (f5ad) and WindowClosed (f5ae) differ by one letter and one code point.
        /// Picking the wrong one still compiles and returns a valid source, so only the rendered
        /// icon shows the mix-up.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("f5ad")]
        public static FontImageSource WindowClose => CreateImageSource("\uf5ad");

        [System.ComponentModel.DescriptionAttribute("f5ae")]
        public static FontImageSource WindowClosed => CreateImageSource("\uf5ae");

        [System.ComponentModel.DescriptionAttribute("f5af")]
        public static FontImageSource WindowMaximize => CreateImageSource("\uf5af");

        [System.ComponentModel.DescriptionAttribute("f5b0")]
        public static FontImageSource WindowMinimize => CreateImageSource("\uf5b0");

        [System.ComponentModel.DescriptionAttribute("f5b1")]
        public static FontImageSource WindowOpen => CreateImageSource("\uf5b1");

        [System.ComponentModel.DescriptionAttribute("f5b2")]
        public static FontImageSource WindowRestore => CreateImageSource("\uf5b2");

        [System.ComponentModel.DescriptionAttribute("f5b3")]
        public static FontImageSource Windows => CreateImageSource("\uf5b3");

        [System.ComponentModel.DescriptionAttribute("f5b4")]
        public static FontImageSource Wordpress => CreateImageSource("\uf5b4");

        /// <summary>
        /// Worker, Wrap and Wrench sit at f5b5, f5b6 and f5b7. As everywhere in the file, the
        /// property name is the only handle callers use, and the code point lives solely in the
        /// literal and the attribute.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("f5b5")]
        public static FontImageSource Worker => CreateImageSource("\uf5b5");

        [System.ComponentModel.DescriptionAttribute("f5b6")]
        public static FontImageSource Wrap => CreateImageSource("\uf5b6");

        [System.ComponentModel.DescriptionAttribute("f5b7")]
        public static FontImageSource Wrench => CreateImageSource("\uf5b7");

        [System.ComponentModel.DescriptionAttribute("f5b8")]
        public static FontImageSource Wunderlist => CreateImageSource("\uf5b8");

        [System.ComponentModel.DescriptionAttribute("f5b9")]
        public static FontImageSource Xbox => CreateImageSource("\uf5b9");

        [System.ComponentModel.DescriptionAttribute("f5ba")]
        public static FontImageSource XboxController => CreateImageSource("\uf5ba");

        [System.ComponentModel.DescriptionAttribute("f5bb")]
        public static FontImageSource XboxControllerOff => CreateImageSource("\uf5bb");

        [System.ComponentModel.DescriptionAttribute("f5bc")]
        public static FontImageSource Xda => CreateImageSource("\uf5bc");

        [System.ComponentModel.DescriptionAttribute("f5bd")]
        public static FontImageSource Xing => CreateImageSource("\uf5bd");

        [System.ComponentModel.DescriptionAttribute("f5be")]
        public static FontImageSource XingBox => CreateImageSource("\uf5be");

        [System.ComponentModel.DescriptionAttribute("f5bf")]
        public static FontImageSource XingCircle => CreateImageSource("\uf5bf");

        [System.ComponentModel.DescriptionAttribute("f5c0")]
        public static FontImageSource Xml => CreateImageSource("\uf5c0");

        [System.ComponentModel.DescriptionAttribute("f5c1")]
        public static FontImageSource Yeast => CreateImageSource("\uf5c1");

        [System.ComponentModel.DescriptionAttribute("f5c2")]
        public static FontImageSource Yelp => CreateImageSource("\uf5c2");

        [System.ComponentModel.DescriptionAttribute("f5c3")]
        public static FontImageSource Youtube => CreateImageSource("\uf5c3");

        /// <summary>
        /// ZipBox at f5c4 ends the alphabetical run that began at f577. The two properties after it
        /// break name order but continue the count at f5c5 and f5c6.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("f5c4")]
        public static FontImageSource ZipBox => CreateImageSource("\uf5c4");

        [System.ComponentModel.DescriptionAttribute("f5c5")]
        public static FontImageSource SurroundSound => CreateImageSource("\uf5c5");

        [System.ComponentModel.DescriptionAttribute("f5c6")]
        public static FontImageSource VectorRectangle => CreateImageSource("\uf5c6");


        /// <summary>
        /// From here to the end, names follow no alphabetical order while the codes keep rising by
        /// one from f5c7. Looking up a glyph by name therefore means searching, not scanning. The
        /// extra blank line above has no effect on the compiled class.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("f5c7")]
        public static FontImageSource PlaylistCheck => CreateImageSource("\uf5c7");

        [System.ComponentModel.DescriptionAttribute("f5c8")]
        public static FontImageSource FormatLineStyle => CreateImageSource("\uf5c8");

        [System.ComponentModel.DescriptionAttribute("f5c9")]
        public static FontImageSource FormatLineWeight => CreateImageSource("\uf5c9");

        [System.ComponentModel.DescriptionAttribute("f5ca")]
        public static FontImageSource Translate => CreateImageSource("\uf5ca");

        [System.ComponentModel.DescriptionAttribute("f5cb")]
        public static FontImageSource Voice => CreateImageSource("\uf5cb");

        [System.ComponentModel.DescriptionAttribute("f5cc")]
        public static FontImageSource Opacity => CreateImageSource("\uf5cc");

        [System.ComponentModel.DescriptionAttribute("f5cd")]
        public static FontImageSource NearMe => CreateImageSource("\uf5cd");

        [System.ComponentModel.DescriptionAttribute("f5ce")]
        public static FontImageSource ClockAlertOutline => CreateImageSource("\uf5ce");

        [System.ComponentModel.DescriptionAttribute("f5cf")]
        public static FontImageSource HumanPregnant => CreateImageSource("\uf5cf");

        [System.ComponentModel.DescriptionAttribute("f5d0")]
        public static FontImageSource Sticker => CreateImageSource("\uf5d0");

        [System.ComponentModel.DescriptionAttribute("f5d1")]
        public static FontImageSource ScaleBalance => CreateImageSource("\uf5d1");

        /// <summary>
        /// Because FontImages is partial, every property name declared here shares one member list
        /// with all other declarations of the class. Reusing a name such as AccountCardDetails
        /// anywhere in FontImages is a compile error, even with a different code point.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("f5d2")]
        public static FontImageSource AccountCardDetails => CreateImageSource("\uf5d2");

        [System.ComponentModel.DescriptionAttribute("f5d3")]
        public static FontImageSource AccountMultipleMinus => CreateImageSource("\uf5d3");

        [System.ComponentModel.DescriptionAttribute("f5d4")]
        public static FontImageSource AirplaneLanding => CreateImageSource("\uf5d4");

        [System.ComponentModel.DescriptionAttribute("f5d5")]
        public static FontImageSource AirplaneTakeoff => CreateImageSource("\uf5d5");

        [System.ComponentModel.DescriptionAttribute("f5d6")]
        public static FontImageSource AlertCircleOutline => CreateImageSource("\uf5d6");

        [System.ComponentModel.DescriptionAttribute("f5d7")]
        public static FontImageSource Altimeter => CreateImageSource("\uf5d7");

        /// <summary>
        /// The class is static, so these properties are reached as FontImages.Animation and the
        /// like, and no instance can exist. In XAML the same getter can be reached through an
        /// x:Static reference to the member.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("f5d8")]
        public static FontImageSource Animation => CreateImageSource("\uf5d8");

        [System.ComponentModel.DescriptionAttribute("f5d9")]
        public static FontImageSource BookMinus => CreateImageSource("\uf5d9");

        [System.ComponentModel.DescriptionAttribute("f5da")]
        public static FontImageSource BookOpenPageVariant => CreateImageSource("\uf5da");

        [System.ComponentModel.DescriptionAttribute("f5db")]
        public static FontImageSource BookPlus => CreateImageSource("\uf5db");

        [System.ComponentModel.DescriptionAttribute("f5dc")]
        public static FontImageSource Boombox => CreateImageSource("\uf5dc");

        [System.ComponentModel.DescriptionAttribute("f5dd")]
        public static FontImageSource Bullseye => CreateImageSource("\uf5dd");

        /// <summary>
        /// CommentRemove at f5de and CameraOff at f5df are neighbours with unrelated names. To map
        /// a code back to its property, use the attribute text, not the property's position among
        /// names.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("f5de")]
        public static FontImageSource CommentRemove => CreateImageSource("\uf5de");

        [System.ComponentModel.DescriptionAttribute("f5df")]
        public static FontImageSource CameraOff => CreateImageSource("\uf5df");

        [System.ComponentModel.DescriptionAttribute("f5e0")]
        public static FontImageSource CheckCircle => CreateImageSource("\uf5e0");

        [System.ComponentModel.DescriptionAttribute("f5e1")]
        public static FontImageSource CheckCircleOutline => CreateImageSource("\uf5e1");

        [System.ComponentModel.DescriptionAttribute("f5e2")]
        public static FontImageSource Candle => CreateImageSource("\uf5e2");

        [System.ComponentModel.DescriptionAttribute("f5e3")]
        public static FontImageSource ChartBubble => CreateImageSource("\uf5e3");

        [System.ComponentModel.DescriptionAttribute("f5e4")]
        public static FontImageSource CreditCardOff => CreateImageSource("\uf5e4");

        [System.ComponentModel.DescriptionAttribute("f5e5")]
        public static FontImageSource CupOff => CreateImageSource("\uf5e5");

        [System.ComponentModel.DescriptionAttribute("f5e6")]
        public static FontImageSource Copyright => CreateImageSource("\uf5e6");

        [System.ComponentModel.DescriptionAttribute("f5e7")]
        public static FontImageSource CursorText => CreateImageSource("\uf5e7");

        [System.ComponentModel.DescriptionAttribute("f5e8")]
        public static FontImageSource DeleteForever => CreateImageSource("\uf5e8");

        [System.ComponentModel.DescriptionAttribute("f5e9")]
        public static FontImageSource DeleteSweep => CreateImageSource("\uf5e9");

        /// <summary>
        /// DiceD20 comes before DiceD4, DiceD6 and DiceD8 because the names sort as text, where "2"
        /// precedes "4". Their codes f5ea to f5ed follow that same sequence.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("f5ea")]
        public static FontImageSource DiceD20 => CreateImageSource("\uf5ea");

        [System.ComponentModel.DescriptionAttribute("f5eb")]
        public static FontImageSource DiceD4 => CreateImageSource("\uf5eb");

        [System.ComponentModel.DescriptionAttribute("f5ec")]
        public static FontImageSource DiceD6 => CreateImageSource("\uf5ec");

        [System.ComponentModel.DescriptionAttribute("f5ed")]
        public static FontImageSource DiceD8 => CreateImageSource("\uf5ed");

        [System.ComponentModel.DescriptionAttribute("f5ee")]
        public static FontImageSource Disc => CreateImageSource("\uf5ee");

        [System.ComponentModel.DescriptionAttribute("f5ef")]
        public static FontImageSource EmailOpenOutline => CreateImageSource("\uf5ef");

        /// <summary>
        /// f5f0 follows f5ef, so the two low digits roll over. The attribute keeps the same
        /// four-character form, with no extra zero or prefix.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("f5f0")]
        public static FontImageSource EmailVariant => CreateImageSource("\uf5f0");

        [System.ComponentModel.DescriptionAttribute("f5f1")]
        public static FontImageSource EvStation => CreateImageSource("\uf5f1");

        [System.ComponentModel.DescriptionAttribute("f5f2")]
        public static FontImageSource FoodForkDrink => CreateImageSource("\uf5f2");

        [System.ComponentModel.DescriptionAttribute("f5f3")]
        public static FontImageSource FoodOff => CreateImageSource("\uf5f3");

        [System.ComponentModel.DescriptionAttribute("f5f4")]
        public static FontImageSource FormatTitle => CreateImageSource("\uf5f4");

        [System.ComponentModel.DescriptionAttribute("f5f5")]
        public static FontImageSource GoogleMaps => CreateImageSource("\uf5f5");

        [System.ComponentModel.DescriptionAttribute("f5f6")]
        public static FontImageSource HeartPulse => CreateImageSource("\uf5f6");

        [System.ComponentModel.DescriptionAttribute("f5f7")]
        public static FontImageSource Highway => CreateImageSource("\uf5f7");

        [System.ComponentModel.DescriptionAttribute("f5f8")]
        public static FontImageSource HomeMapMarker => CreateImageSource("\uf5f8");

        [System.ComponentModel.DescriptionAttribute("f5f9")]
        public static FontImageSource Incognito => CreateImageSource("\uf5f9");

        [System.ComponentModel.DescriptionAttribute("f5fa")]
        public static FontImageSource Kettle => CreateImageSource("\uf5fa");

        [System.ComponentModel.DescriptionAttribute("f5fb")]
        public static FontImageSource LockPlus => CreateImageSource("\uf5fb");

        [System.ComponentModel.DescriptionAttribute("f5fc")]
        public static FontImageSource LoginVariant => CreateImageSource("\uf5fc");

        [System.ComponentModel.DescriptionAttribute("f5fd")]
        public static FontImageSource LogoutVariant => CreateImageSource("\uf5fd");

        [System.ComponentModel.DescriptionAttribute("f5fe")]
        public static FontImageSource MusicNoteBluetooth => CreateImageSource("\uf5fe");

        [System.ComponentModel.DescriptionAttribute("f5ff")]
        public static FontImageSource MusicNoteBluetoothOff => CreateImageSource("\uf5ff");

        /// <summary>
        /// f600 is where the second hex digit rolls over after f5ff. Both the escape and the
        /// description stay four digits long, since every value in this file lies between f577 and
        /// f627.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("f600")]
        public static FontImageSource PageFirst => CreateImageSource("\uf600");

        [System.ComponentModel.DescriptionAttribute("f601")]
        public static FontImageSource PageLast => CreateImageSource("\uf601");

        [System.ComponentModel.DescriptionAttribute("f602")]
        public static FontImageSource PhoneClassic => CreateImageSource("\uf602");

        [System.ComponentModel.DescriptionAttribute("f603")]
        public static FontImageSource PriorityHigh => CreateImageSource("\uf603");

        [System.ComponentModel.DescriptionAttribute("f604")]
        public static FontImageSource PriorityLow => CreateImageSource("\uf604");

        /// <summary>
        /// Property names are case-sensitive in C#, so code or XAML that refers to Qqchat must use
        /// exactly that spelling. Qqchat and Pool then continue the run at f605 and f606.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("f605")]
        public static FontImageSource Qqchat => CreateImageSource("\uf605");

        [System.ComponentModel.DescriptionAttribute("f606")]
        public static FontImageSource Pool => CreateImageSource("\uf606");

        [System.ComponentModel.DescriptionAttribute("f607")]
        public static FontImageSource RoundedCorner => CreateImageSource("\uf607");

        [System.ComponentModel.DescriptionAttribute("f608")]
        public static FontImageSource Rowing => CreateImageSource("\uf608");

        [System.ComponentModel.DescriptionAttribute("f609")]
        public static FontImageSource Saxophone => CreateImageSource("\uf609");

        [System.ComponentModel.DescriptionAttribute("f60a")]
        public static FontImageSource SignalVariant => CreateImageSource("\uf60a");

        [System.ComponentModel.DescriptionAttribute("f60b")]
        public static FontImageSource StackExchange => CreateImageSource("\uf60b");

        /// <summary>
        /// SubdirectoryArrowLeft and SubdirectoryArrowRight occupy f60c and f60d. Paired glyphs
        /// like these are simply adjacent codes, and no logic links one to the other.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("f60c")]
        public static FontImageSource SubdirectoryArrowLeft => CreateImageSource("\uf60c");

        [System.ComponentModel.DescriptionAttribute("f60d")]
        public static FontImageSource SubdirectoryArrowRight => CreateImageSource("\uf60d");

        [System.ComponentModel.DescriptionAttribute("f60e")]
        public static FontImageSource Textbox => CreateImageSource("\uf60e");

        [System.ComponentModel.DescriptionAttribute("f60f")]
        public static FontImageSource Violin => CreateImageSource("\uf60f");

        [System.ComponentModel.DescriptionAttribute("f610")]
        public static FontImageSource VisualStudio => CreateImageSource("\uf610");

        [System.ComponentModel.DescriptionAttribute("f611")]
        public static FontImageSource Wechat => CreateImageSource("\uf611");

        [System.ComponentModel.DescriptionAttribute("f612")]
        public static FontImageSource Watermark => CreateImageSource("\uf612");

        [System.ComponentModel.DescriptionAttribute("f613")]
        public static FontImageSource FileHidden => CreateImageSource("\uf613");

        [System.ComponentModel.DescriptionAttribute("f614")]
        public static FontImageSource Application => CreateImageSource("\uf614");

        /// <summary>
        /// ArrowCollapse (f615) and ArrowExpand (f616) are separate getters. Nothing in the class
        /// ties one state to the other, so switching icons means the caller reads the other
        /// property.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("f615")]
        public static FontImageSource ArrowCollapse => CreateImageSource("\uf615");

        [System.ComponentModel.DescriptionAttribute("f616")]
        public static FontImageSource ArrowExpand => CreateImageSource("\uf616");

        [System.ComponentModel.DescriptionAttribute("f617")]
        public static FontImageSource Bowl => CreateImageSource("\uf617");

        [System.ComponentModel.DescriptionAttribute("f618")]
        public static FontImageSource Bridge => CreateImageSource("\uf618");

        [System.ComponentModel.DescriptionAttribute("f619")]
        public static FontImageSource Buffer => CreateImageSource("\uf619");

        [System.ComponentModel.DescriptionAttribute("f61a")]
        public static FontImageSource Chip => CreateImageSource("\uf61a");

        [System.ComponentModel.DescriptionAttribute("f61b")]
        public static FontImageSource ContentSaveSettings => CreateImageSource("\uf61b");

        [System.ComponentModel.DescriptionAttribute("f61c")]
        public static FontImageSource Dialpad => CreateImageSource("\uf61c");

        [System.ComponentModel.DescriptionAttribute("f61d")]
        public static FontImageSource Dictionary => CreateImageSource("\uf61d");

        /// <summary>
        /// The horizontal alignments run Center, Left, Right from f61e to f620, and the vertical
        /// ones run Bottom, Center, Top from f621 to f623. Each set is alphabetical by its last
        /// word.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("f61e")]
        public static FontImageSource FormatHorizontalAlignCenter => CreateImageSource("\uf61e");

        [System.ComponentModel.DescriptionAttribute("f61f")]
        public static FontImageSource FormatHorizontalAlignLeft => CreateImageSource("\uf61f");

        [System.ComponentModel.DescriptionAttribute("f620")]
        public static FontImageSource FormatHorizontalAlignRight => CreateImageSource("\uf620");

        [System.ComponentModel.DescriptionAttribute("f621")]
        public static FontImageSource FormatVerticalAlignBottom => CreateImageSource("\uf621");

        [System.ComponentModel.DescriptionAttribute("f622")]
        public static FontImageSource FormatVerticalAlignCenter => CreateImageSource("\uf622");

        [System.ComponentModel.DescriptionAttribute("f623")]
        public static FontImageSource FormatVerticalAlignTop => CreateImageSource("\uf623");

        [System.ComponentModel.DescriptionAttribute("f624")]
        public static FontImageSource Hackernews => CreateImageSource("\uf624");

        [System.ComponentModel.DescriptionAttribute("f625")]
        public static FontImageSource HelpCircleOutline => CreateImageSource("\uf625");

        [System.ComponentModel.DescriptionAttribute("f626")]
        public static FontImageSource Json => CreateImageSource("\uf626");

        /// <summary>
        /// Lambda at f627 is the last code in this range. It follows the same pattern as every
        /// entry above: a getter calling CreateImageSource with one char and an attribute repeating
        /// that char's four hex digits.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("f627")]
        public static FontImageSource Lambda => CreateImageSource("\uf627");
    }
}
