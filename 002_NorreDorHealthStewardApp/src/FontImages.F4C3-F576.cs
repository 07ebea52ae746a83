using System.ComponentModel;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp
{
    public static partial class FontImages
    {
        [Description("f4c3")]
        public static FontImageSource Speaker => CreateImageSource("\uF4C3");

        /// <summary>
        /// The expression-bodied getter runs on every read, so Speaker and SpeakerOff each call
        /// CreateImageSource again each time they are accessed. Whether two reads of the same
        /// property return the same object is decided by that method, not by the property.
        /// </summary>
        [Description("f4c4")]
        public static FontImageSource SpeakerOff => CreateImageSource("\uF4C4");

        [Description("f4c5")]
        public static FontImageSource Speedometer => CreateImageSource("\uF4C5");

        /// <summary>
        /// The property name is only the C# handle; the glyph comes entirely from the escaped code
        /// point. Renaming an entry leaves what it draws unchanged, and changing the escape alone
        /// changes the glyph while the name stays the same.
        /// </summary>
        [Description("f4c6")]
        public static FontImageSource Spellcheck => CreateImageSource("\uF4C6");

        [Description("f4c7")]
        public static FontImageSource Spotify => CreateImageSource("\uF4C7");

        [Description("f4c8")]
        public static FontImageSource Spotlight => CreateImageSource("\uF4C8");

        [Description("f4c9")]
        public static FontImageSource SpotlightBeam => CreateImageSource("\uF4C9");

        [Description("f4ca")]
        public static FontImageSource SquareInc => CreateImageSource("\uF4CA");

        [Description("f4cb")]
        public static FontImageSource SquareIncCash => CreateImageSource("\uF4CB");

        [Description("f4cc")]
        public static FontImageSource StackOverflow => CreateImageSource("\uF4CC");

        [Description("f4cd")]
        public static FontImageSource Stairs => CreateImageSource("\uF4CD");

        /// <summary>
        /// Star through StarOutline take five consecutive code points, f4ce to f4d2. Related
        /// variants sit side by side only because their names sort together, not because the code
        /// treats them as a group.
        /// </summary>
        [Description("f4ce")]
        public static FontImageSource Star => CreateImageSource("\uF4CE");

        [Description("f4cf")]
        public static FontImageSource StarCircle => CreateImageSource("\uF4CF");

        [Description("f4d0")]
        public static FontImageSource StarHalf => CreateImageSource("\uF4D0");

        [Description("f4d1")]
        public static FontImageSource StarOff => CreateImageSource("\uF4D1");

        [Description("f4d2")]
        public static FontImageSource StarOutline => CreateImageSource("\uF4D2");

        [Description("f4d3")]
        public static FontImageSource Steam => CreateImageSource("\uF4D3");

        [Description("f4d4")]
        public static FontImageSource Steering => CreateImageSource("\uF4D4");

        /// <summary>
        /// The trailing digit in StepBackward2 is part of the identifier and carries no value of
        /// its own. It sits one code point after StepBackward, f4d6 after f4d5.
        /// </summary>
        [Description("f4d5")]
        public static FontImageSource StepBackward => CreateImageSource("\uF4D5");

        [Description("f4d6")]
        public static FontImageSource StepBackward2 => CreateImageSource("\uF4D6");

        [Description("f4d7")]
        public static FontImageSource StepForward => CreateImageSource("\uF4D7");

        [Description("f4d8")]
        public static FontImageSource StepForward2 => CreateImageSource("\uF4D8");

        /// <summary>
        /// Every escape here falls in the Unicode Private Use Area, U+E000 to U+F8FF. These code
        /// points have no standard glyph, so they render as intended only in a font that defines
        /// them. The font is not chosen in this class; rendering with any other font gives an
        /// unrelated or missing glyph.
        /// </summary>
        [Description("f4d9")]
        public static FontImageSource Stethoscope => CreateImageSource("\uF4D9");

        [Description("f4da")]
        public static FontImageSource Stocking => CreateImageSource("\uF4DA");

        [Description("f4db")]
        public static FontImageSource Stop => CreateImageSource("\uF4DB");

        [Description("f4dc")]
        public static FontImageSource Store => CreateImageSource("\uF4DC");

        /// <summary>
        /// An identifier may hold digits after its first character, so Store24Hour is a legal name.
        /// Its code point, f4dd, still follows Store at f4dc in the run.
        /// </summary>
        [Description("f4dd")]
        public static FontImageSource Store24Hour => CreateImageSource("\uF4DD");

        [Description("f4de")]
        public static FontImageSource Stove => CreateImageSource("\uF4DE");

        [Description("f4df")]
        public static FontImageSource SubwayVariant => CreateImageSource("\uF4DF");

        [Description("f4e0")]
        public static FontImageSource Sunglasses => CreateImageSource("\uF4E0");

        [Description("f4e1")]
        public static FontImageSource SwapHorizontal => CreateImageSource("\uF4E1");

        [Description("f4e2")]
        public static FontImageSource SwapVertical => CreateImageSource("\uF4E2");

        [Description("f4e3")]
        public static FontImageSource Swim => CreateImageSource("\uF4E3");

        /// <summary>
        /// Switch is a legal property name because C# keywords are case-sensitive and the keyword
        /// is the lowercase switch; no @ prefix is needed.
        /// </summary>
        [Description("f4e4")]
        public static FontImageSource Switch => CreateImageSource("\uF4E4");

        [Description("f4e5")]
        public static FontImageSource Sword => CreateImageSource("\uF4E5");

        /// <summary>
        /// Sync, SyncAlert and SyncOff take f4e6 to f4e8 in name order. As everywhere in the run,
        /// each new name advances the code point by exactly one.
        /// </summary>
        [Description("f4e6")]
        public static FontImageSource Sync => CreateImageSource("\uF4E6");

        [Description("f4e7")]
        public static FontImageSource SyncAlert => CreateImageSource("\uF4E7");

        [Description("f4e8")]
        public static FontImageSource SyncOff => CreateImageSource("\uF4E8");

        [Description("f4e9")]
        public static FontImageSource Tab => CreateImageSource("\uF4E9");

        [Description("f4ea")]
        public static FontImageSource TabUnselected => CreateImageSource("\uF4EA");

        /// <summary>
        /// The Table group spans eleven code points, f4eb to f4f5. Because the run has no gaps, a
        /// new table entry cannot be slotted in here without reusing a taken value.
        /// </summary>
        [Description("f4eb")]
        public static FontImageSource Table => CreateImageSource("\uF4EB");

        [Description("f4ec")]
        public static FontImageSource TableColumnPlusAfter => CreateImageSource("\uF4EC");

        [Description("f4ed")]
        public static FontImageSource TableColumnPlusBefore => CreateImageSource("\uF4ED");

        [Description("f4ee")]
        public static FontImageSource TableColumnRemove => CreateImageSource("\uF4EE");

        [Description("f4ef")]
        public static FontImageSource TableColumnWidth => CreateImageSource("\uF4EF");

        [Description("f4f0")]
        public static FontImageSource TableEdit => CreateImageSource("\uF4F0");

        [Description("f4f1")]
        public static FontImageSource TableLarge => CreateImageSource("\uF4F1");

        [Description("f4f2")]
        public static FontImageSource TableRowHeight => CreateImageSource("\uF4F2");

        [Description("f4f3")]
        public static FontImageSource TableRowPlusAfter => CreateImageSource("\uF4F3");

        [Description("f4f4")]
        public static FontImageSource TableRowPlusBefore => CreateImageSource("\uF4F4");

        [Description("f4f5")]
        public static FontImageSource TableRowRemove => CreateImageSource("\uF4F5");

        /// <summary>
        /// Tablet, TabletAndroid and TabletIpad take f4f6 to f4f8, directly after the Table group;
        /// f4f5 and f4f6 meet at the boundary.
        /// </summary>
        [Description("f4f6")]
        public static FontImageSource Tablet => CreateImageSource("\uF4F6");

        [Description("f4f7")]
        public static FontImageSource TabletAndroid => CreateImageSource("\uF4F7");

        [Description("f4f8")]
        public static FontImageSource TabletIpad => CreateImageSource("\uF4F8");

        [Description("f4f9")]
        public static FontImageSource Tag => CreateImageSource("\uF4F9");

        [Description("f4fa")]
        public static FontImageSource TagFaces => CreateImageSource("\uF4FA");

        [Description("f4fb")]
        public static FontImageSource TagMultiple => CreateImageSource("\uF4FB");

        [Description("f4fc")]
        public static FontImageSource TagOutline => CreateImageSource("\uF4FC");

        [Description("f4fd")]
        public static FontImageSource TagTextOutline => CreateImageSource("\uF4FD");

        [Description("f4fe")]
        public static FontImageSource Target => CreateImageSource("\uF4FE");

        /// <summary>
        /// Taxi at f4ff is followed by Teamviewer at f500: the low two hex digits wrap from ff to
        /// 00 and the third digit carries from 4 to 5. Every attribute has exactly four hex digits,
        /// so sorting the Description strings as text still gives numeric order across the carry.
        /// </summary>
        [Description("f4ff")]
        public static FontImageSource Taxi => CreateImageSource("\uF4FF");

        [Description("f500")]
        public static FontImageSource Teamviewer => CreateImageSource("\uF500");

        [Description("f501")]
        public static FontImageSource Telegram => CreateImageSource("\uF501");

        [Description("f502")]
        public static FontImageSource Television => CreateImageSource("\uF502");

        [Description("f503")]
        public static FontImageSource TelevisionGuide => CreateImageSource("\uF503");

        /// <summary>
        /// The three Temperature entries take f504 to f506 consecutively. A caller picks one by
        /// name at compile time; nothing here chooses among them at run time.
        /// </summary>
        [Description("f504")]
        public static FontImageSource TemperatureCelsius => CreateImageSource("\uF504");

        [Description("f505")]
        public static FontImageSource TemperatureFahrenheit => CreateImageSource("\uF505");

        [Description("f506")]
        public static FontImageSource TemperatureKelvin => CreateImageSource("\uF506");

        [Description("f507")]
        public static FontImageSource TennisBall => CreateImageSource("\uF507");

        [Description("f508")]
        public static FontImageSource Tent => CreateImageSource("\uF508");

        [Description("f509")]
        public static FontImageSource Terrain => CreateImageSource("\uF509");

        [Description("f50a")]
        public static FontImageSource TextToSpeech => CreateImageSource("\uF50A");

        [Description("f50b")]
        public static FontImageSource TextToSpeechOff => CreateImageSource("\uF50B");

        [Description("f50c")]
        public static FontImageSource Texture => CreateImageSource("\uF50C");

        [Description("f50d")]
        public static FontImageSource Theater => CreateImageSource("\uF50D");

        [Description("f50e")]
        public static FontImageSource ThemeLightDark => CreateImageSource("\uF50E");

        [Description("f50f")]
        public static FontImageSource Thermometer => CreateImageSource("\uF50F");

        [Description("f510")]
        public static FontImageSource ThermometerLines => CreateImageSource("\uF510");

        /// <summary>
        /// ThumbDown through ThumbsUpDown fill f511 to f515. ThumbsUpDown sorts last because,
        /// compared as text, "Thumbs" follows "ThumbU" and "ThumbD".
        /// </summary>
        [Description("f511")]
        public static FontImageSource ThumbDown => CreateImageSource("\uF511");

        [Description("f512")]
        public static FontImageSource ThumbDownOutline => CreateImageSource("\uF512");

        [Description("f513")]
        public static FontImageSource ThumbUp => CreateImageSource("\uF513");

        [Description("f514")]
        public static FontImageSource ThumbUpOutline => CreateImageSource("\uF514");

        [Description("f515")]
        public static FontImageSource ThumbsUpDown => CreateImageSource("\uF515");

        [Description("f516")]
        public static FontImageSource Ticket => CreateImageSource("\uF516");

        [Description("f517")]
        public static FontImageSource TicketAccount => CreateImageSource("\uF517");

        [Description("f518")]
        public static FontImageSource TicketConfirmation => CreateImageSource("\uF518");

        [Description("f519")]
        public static FontImageSource Tie => CreateImageSource("\uF519");

        [Description("f51a")]
        public static FontImageSource Timelapse => CreateImageSource("\uF51A");

        [Description("f51b")]
        public static FontImageSource Timer => CreateImageSource("\uF51B");

        /// <summary>
        /// Timer10 comes before Timer3, f51c before f51d, because the names are ordered as text and
        /// "1" sorts before "3". The digits are name text, not values the code uses.
        /// </summary>
        [Description("f51c")]
        public static FontImageSource Timer10 => CreateImageSource("\uF51C");

        [Description("f51d")]
        public static FontImageSource Timer3 => CreateImageSource("\uF51D");

        [Description("f51e")]
        public static FontImageSource TimerOff => CreateImageSource("\uF51E");

        [Description("f51f")]
        public static FontImageSource TimerSand => CreateImageSource("\uF51F");

        [Description("f520")]
        public static FontImageSource Timetable => CreateImageSource("\uF520");

        [Description("f521")]
        public static FontImageSource ToggleSwitch => CreateImageSource("\uF521");

        [Description("f522")]
        public static FontImageSource ToggleSwitchOff => CreateImageSource("\uF522");

        /// <summary>
        /// The six Tooltip entries run from f523 to f528 with no gap. Each getter passes exactly
        /// one escaped character, never a multi-character sequence.
        /// </summary>
        [Description("f523")]
        public static FontImageSource Tooltip => CreateImageSource("\uF523");

        [Description("f524")]
        public static FontImageSource TooltipEdit => CreateImageSource("\uF524");

        [Description("f525")]
        public static FontImageSource TooltipImage => CreateImageSource("\uF525");

        [Description("f526")]
        public static FontImageSource TooltipOutline => CreateImageSource("\uF526");

        [Description("f527")]
        public static FontImageSource TooltipPlusOutline => CreateImageSource("\uF527");

        [Description("f528")]
        public static FontImageSource TooltipText => CreateImageSource("\uF528");

        [Description("f529")]
        public static FontImageSource ToothOutline => CreateImageSource("\uF529");

        [Description("f52a")]
        public static FontImageSource Tor => CreateImageSource("\uF52A");

        [Description("f52b")]
        public static FontImageSource TrafficLight => CreateImageSource("\uF52B");

        [Description("f52c")]
        public static FontImageSource Train => CreateImageSource("\uF52C");

        [Description("f52d")]
        public static FontImageSource Tram => CreateImageSource("\uF52D");

        [Description("f52e")]
        public static FontImageSource Transcribe => CreateImageSource("\uF52E");

        [Description("f52f")]
        public static FontImageSource TranscribeClose => CreateImageSource("\uF52F");

        [Description("f530")]
        public static FontImageSource TransferRight => CreateImageSource("\uF530");

        /// <summary>
        /// Each property is static and has only a getter, so it is read as FontImages.Tree with no
        /// instance and cannot be assigned. The string passed is a compile-time literal and is
        /// identical on every call.
        /// </summary>
        [Description("f531")]
        public static FontImageSource Tree => CreateImageSource("\uF531");

        [Description("f532")]
        public static FontImageSource Trello => CreateImageSource("\uF532");

        [Description("f533")]
        public static FontImageSource TrendingDown => CreateImageSource("\uF533");

        [Description("f534")]
        public static FontImageSource TrendingNeutral => CreateImageSource("\uF534");

        [Description("f535")]
        public static FontImageSource TrendingUp => CreateImageSource("\uF535");

        [Description("f536")]
        public static FontImageSource Triangle => CreateImageSource("\uF536");

        [Description("f537")]
        public static FontImageSource TriangleOutline => CreateImageSource("\uF537");

        /// <summary>
        /// Trophy through TrophyVariantOutline take five code points, f538 to f53c, continuing the
        /// one-per-entry step without a break.
        /// </summary>
        [Description("f538")]
        public static FontImageSource Trophy => CreateImageSource("\uF538");

        [Description("f539")]
        public static FontImageSource TrophyAward => CreateImageSource("\uF539");

        [Description("f53a")]
        public static FontImageSource TrophyOutline => CreateImageSource("\uF53A");

        [Description("f53b")]
        public static FontImageSource TrophyVariant => CreateImageSource("\uF53B");

        [Description("f53c")]
        public static FontImageSource TrophyVariantOutline => CreateImageSource("\uF53C");

        [Description("f53d")]
        public static FontImageSource Truck => CreateImageSource("\uF53D");

        [Description("f53e")]
        public static FontImageSource TruckDelivery => CreateImageSource("\uF53E");

        [Description("f53f")]
        public static FontImageSource TshirtCrewOutline => CreateImageSource("\uF53F");

        [Description("f540")]
        public static FontImageSource TshirtVOutline => CreateImageSource("\uF540");

        [Description("f541")]
        public static FontImageSource Tumblr => CreateImageSource("\uF541");

        [Description("f542")]
        public static FontImageSource TumblrReblog => CreateImageSource("\uF542");

        [Description("f543")]
        public static FontImageSource Twitch => CreateImageSource("\uF543");

        [Description("f544")]
        public static FontImageSource Twitter => CreateImageSource("\uF544");

        [Description("f545")]
        public static FontImageSource TwitterBox => CreateImageSource("\uF545");

        [Description("f546")]
        public static FontImageSource TwitterCircle => CreateImageSource("\uF546");

        [Description("f547")]
        public static FontImageSource TwitterRetweet => CreateImageSource("\uF547");

        /// <summary>
        /// Names are kept exactly as they appear in the identifiers; each getter is the same
        /// one-line call with a different escaped character.
        /// </summary>
        [Description("f548")]
        public static FontImageSource Ubuntu => CreateImageSource("\uF548");

        [Description("f549")]
        public static FontImageSource Umbraco => CreateImageSource("\uF549");

        [Description("f54a")]
        public static FontImageSource Umbrella => CreateImageSource("\uF54A");

        [Description("f54b")]
        public static FontImageSource UmbrellaOutline => CreateImageSource("\uF54B");

        [Description("f54c")]
        public static FontImageSource Undo => CreateImageSource("\uF54C");

        [Description("f54d")]
        public static FontImageSource UndoVariant => CreateImageSource("\uF54D");

        [Description("f54e")]
        public static FontImageSource UnfoldLessHorizontal => CreateImageSource("\uF54E");

        [Description("f54f")]
        public static FontImageSource UnfoldMoreHorizontal => CreateImageSource("\uF54F");

        [Description("f550")]
        public static FontImageSource Ungroup => CreateImageSource("\uF550");

        [Description("f551")]
        public static FontImageSource Untappd => CreateImageSource("\uF551");

        [Description("f552")]
        public static FontImageSource Upload => CreateImageSource("\uF552");

        [Description("f553")]
        public static FontImageSource Usb => CreateImageSource("\uF553");

        /// <summary>
        /// The Vector group holds seventeen entries, f554 to f564: 0xF564 − 0xF554 = 0x10 = 16,
        /// plus one for the first entry.
        /// </summary>
        [Description("f554")]
        public static FontImageSource VectorArrangeAbove => CreateImageSource("\uF554");

        [Description("f555")]
        public static FontImageSource VectorArrangeBelow => CreateImageSource("\uF555");

        [Description("f556")]
        public static FontImageSource VectorCircle => CreateImageSource("\uF556");

        [Description("f557")]
        public static FontImageSource VectorCircleVariant => CreateImageSource("\uF557");

        [Description("f558")]
        public static FontImageSource VectorCombine => CreateImageSource("\uF558");

        [Description("f559")]
        public static FontImageSource VectorCurve => CreateImageSource("\uF559");

        [Description("f55a")]
        public static FontImageSource VectorDifference => CreateImageSource("\uF55A");

        [Description("f55b")]
        public static FontImageSource VectorDifferenceAb => CreateImageSource("\uF55B");

        [Description("f55c")]
        public static FontImageSource VectorDifferenceBa => CreateImageSource("\uF55C");

        [Description("f55d")]
        public static FontImageSource VectorIntersection => CreateImageSource("\uF55D");

        [Description("f55e")]
        public static FontImageSource VectorLine => CreateImageSource("\uF55E");

        [Description("f55f")]
        public static FontImageSource VectorPoint => CreateImageSource("\uF55F");

        [Description("f560")]
        public static FontImageSource VectorPolygon => CreateImageSource("\uF560");

        [Description("f561")]
        public static FontImageSource VectorPolyline => CreateImageSource("\uF561");

        [Description("f562")]
        public static FontImageSource VectorSelection => CreateImageSource("\uF562");

        [Description("f563")]
        public static FontImageSource VectorTriangle => CreateImageSource("\uF563");

        [Description("f564")]
        public static FontImageSource VectorUnion => CreateImageSource("\uF564");

        /// <summary>
        /// ShieldCheck breaks the name order of its neighbours but keeps code-point order, f565
        /// between f564 and f566. Entries are placed by code point, so a new one belongs where its
        /// number falls, not where its name would sort.
        /// </summary>
        [Description("f565")]
        public static FontImageSource ShieldCheck => CreateImageSource("\uF565");

        [Description("f566")]
        public static FontImageSource Vibrate => CreateImageSource("\uF566");

        [Description("f567")]
        public static FontImageSource Video => CreateImageSource("\uF567");

        [Description("f568")]
        public static FontImageSource VideoOff => CreateImageSource("\uF568");

        [Description("f569")]
        public static FontImageSource VideoSwitch => CreateImageSource("\uF569");

        /// <summary>
        /// The View group holds thirteen entries, f56a to f576: 0xF576 − 0xF56A = 0xC = 12, plus
        /// one.
        /// </summary>
        [Description("f56a")]
        public static FontImageSource ViewAgenda => CreateImageSource("\uF56A");

        [Description("f56b")]
        public static FontImageSource ViewArray => CreateImageSource("\uF56B");

        [Description("f56c")]
        public static FontImageSource ViewCarousel => CreateImageSource("\uF56C");

        [Description("f56d")]
        public static FontImageSource ViewColumn => CreateImageSource("\uF56D");

        [Description("f56e")]
        public static FontImageSource ViewDashboard => CreateImageSource("\uF56E");

        [Description("f56f")]
        public static FontImageSource ViewDay => CreateImageSource("\uF56F");

        [Description("f570")]
        public static FontImageSource ViewGrid => CreateImageSource("\uF570");

        [Description("f571")]
        public static FontImageSource ViewHeadline => CreateImageSource("\uF571");

        [Description("f572")]
        public static FontImageSource ViewList => CreateImageSource("\uF572");

        [Description("f573")]
        public static FontImageSource ViewModule => CreateImageSource("\uF573");

        [Description("f574")]
        public static FontImageSource ViewQuilt => CreateImageSource("\uF574");

        [Description("f575")]
        public static FontImageSource ViewStream => CreateImageSource("\uF575");

        /// <summary>
        /// ViewWeek closes the run at f576. From the first entry, 0xF576 − 0xF4C3 = 0xB3 = 179,
        /// plus one gives the 180 properties here. Each attribute steps up by one, matching the
        /// three-line step between successive entries.
        /// </summary>
        [Description("f576")]
        public static FontImageSource ViewWeek => CreateImageSource("\uF576");
    }
}
