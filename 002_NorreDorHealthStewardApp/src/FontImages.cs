/*
 * Exposes a fixed set of glyphs as Xamarin.Forms FontImageSource values, one read-only static
 * property per character, so a single character can serve as an icon image. Each property body
 * passes a one-character string to CreateImageSource and returns its result; no field stores that
 * result, so the call runs again on every read. Each property carries a Description attribute
 * whose text is the lowercase four-digit hex code of that same character, so the code point is
 * also available as metadata through reflection. The entries fall into three runs: the digits 0 to
 * 9, the capital letters A to Z, and consecutive private-use codes from f001 through f092.
 */
using System.ComponentModel;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp
{
    public static partial class FontImages
    {
        #region Digits

        /// <summary>
        /// U+0030 is the character 0, so the Description "0030" names the same code point as the
        /// string literal. The digits continue upward to "0039" for 9, one code per property and
        /// ten properties in all.
        /// </summary>
        [Description("0030")]
        public static FontImageSource Numeric0 => CreateImageSource("0");
        [Description("0031")]
        public static FontImageSource Numeric1 => CreateImageSource("1");
        [Description("0032")]
        public static FontImageSource Numeric2 => CreateImageSource("2");
        [Description("0033")]
        public static FontImageSource Numeric3 => CreateImageSource("3");
        /// <summary>
        /// Reading this property twice calls CreateImageSource twice, because an expression-bodied
        /// property re-evaluates its body on each access. If several views should share one image
        /// source, store the returned value instead of reading the property again.
        /// </summary>
        [Description("0034")]
        public static FontImageSource Numeric4 => CreateImageSource("4");
        /// <summary>
        /// The Description text has no prefix such as U+ or 0x, so turning it back into a number
        /// needs base-16 parsing. For example, "0035" read in base 16 is 53, which is the value of
        /// the char '5'.
        /// </summary>
        [Description("0035")]
        public static FontImageSource Numeric5 => CreateImageSource("5");
        [Description("0036")]
        public static FontImageSource Numeric6 => CreateImageSource("6");
        [Description("0037")]
        public static FontImageSource Numeric7 => CreateImageSource("7");
        [Description("0038")]
        public static FontImageSource Numeric8 => CreateImageSource("8");
        [Description("0039")]
        public static FontImageSource Numeric9 => CreateImageSource("9");

        #endregion

        #region Alpha 

        /// <summary>
        /// The letters start at U+0041 for A and rise by one per property up to U+005A for Z,
        /// giving 26 entries. Only capitals are present, so no property in this file returns a
        /// lowercase letter.
        /// </summary>
        [Description("0041")]
        public static FontImageSource AlphaA => CreateImageSource("A");
        [Description("0042")]
        public static FontImageSource AlphaB => CreateImageSource("B");
        [Description("0043")]
        public static FontImageSource AlphaC => CreateImageSource("C");
        [Description("0044")]
        public static FontImageSource AlphaD => CreateImageSource("D");
        /// <summary>
        /// Subtracting 0x41 from a letter's code gives its position in this run. E is 0x45, which
        /// is position 4, so it is the fifth letter property.
        /// </summary>
        [Description("0045")]
        public static FontImageSource AlphaE => CreateImageSource("E");
        [Description("0046")]
        public static FontImageSource AlphaF => CreateImageSource("F");
        [Description("0047")]
        public static FontImageSource AlphaG => CreateImageSource("G");
        [Description("0048")]
        public static FontImageSource AlphaH => CreateImageSource("H");
        [Description("0049")]
        public static FontImageSource AlphaI => CreateImageSource("I");
        /// <summary>
        /// Hex digits above 9 are written lowercase in the Description text, so J at U+004A appears
        /// as "004a". Any code that compares these strings has to match that case or normalise it
        /// first.
        /// </summary>
        [Description("004a")]
        public static FontImageSource AlphaJ => CreateImageSource("J");
        [Description("004b")]
        public static FontImageSource AlphaK => CreateImageSource("K");
        [Description("004c")]
        public static FontImageSource AlphaL => CreateImageSource("L");
        [Description("004d")]
        public static FontImageSource AlphaM => CreateImageSource("M");
        [Description("004e")]
        public static FontImageSource AlphaN => CreateImageSource("N");
        [Description("004f")]
        public static FontImageSource AlphaO => CreateImageSource("O");
        [Description("0050")]
        public static FontImageSource AlphaP => CreateImageSource("P");
        [Description("0051")]
        public static FontImageSource AlphaQ => CreateImageSource("Q");
        [Description("0052")]
        public static FontImageSource AlphaR => CreateImageSource("R");
        [Description("0053")]
        public static FontImageSource AlphaS => CreateImageSource("S");
        [Description("0054")]
        public static FontImageSource AlphaT => CreateImageSource("T");
        [Description("0055")]
        public static FontImageSource AlphaU => CreateImageSource("U");
        [Description("0056")]
        public static FontImageSource AlphaV => CreateImageSource("V");
        [Description("0057")]
        public static FontImageSource AlphaW => CreateImageSource("W");
        [Description("0058")]
        public static FontImageSource AlphaX => CreateImageSource("X");
        [Description("0059")]
        public static FontImageSource AlphaY => CreateImageSource("Y");
        /// <summary>
        /// AlphaZ closes the letter run at "005a". The next run does not continue from here; it
        /// jumps into the private-use range, starting at f001.
        /// </summary>
        [Description("005a")]
        public static FontImageSource AlphaZ => CreateImageSource("Z");

        #endregion


        [Description("f001")]
        public static FontImageSource VectorSquare => CreateImageSource("\uf001");
        [Description("f002")]
        public static FontImageSource AccessPoint => CreateImageSource("\uf002");
        [Description("f003")]
        public static FontImageSource AccessPointNetwork => CreateImageSource("\uf003");
        [Description("f004")]
        public static FontImageSource Account => CreateImageSource("\uf004");
        /// <summary>
        /// The Account variants start at f004 and share that prefix. Because each property maps to
        /// its own code, no two properties in this file return the same glyph.
        /// </summary>
        [Description("f005")]
        public static FontImageSource AccountAlert => CreateImageSource("\uf005");
        [Description("f006")]
        public static FontImageSource AccountBox => CreateImageSource("\uf006");
        [Description("f007")]
        public static FontImageSource AccountBoxOutline => CreateImageSource("\uf007");
        [Description("f008")]
        public static FontImageSource AccountCheck => CreateImageSource("\uf008");
        [Description("f009")]
        public static FontImageSource AccountCircle => CreateImageSource("\uf009");
        [Description("f00a")]
        public static FontImageSource AccountConvert => CreateImageSource("\uf00a");
        [Description("f00b")]
        public static FontImageSource AccountKey => CreateImageSource("\uf00b");
        /// <summary>
        /// TooltipAccount sits at f00c, between AccountKey and AccountMinus. Properties are ordered
        /// by code point, not alphabetically by name, so search by the hex value to find a glyph's
        /// neighbours.
        /// </summary>
        [Description("f00c")]
        public static FontImageSource TooltipAccount => CreateImageSource("\uf00c");
        [Description("f00d")]
        public static FontImageSource AccountMinus => CreateImageSource("\uf00d");
        [Description("f00e")]
        public static FontImageSource AccountMultiple => CreateImageSource("\uf00e");
        [Description("f00f")]
        public static FontImageSource AccountMultipleOutline => CreateImageSource("\uf00f");
        [Description("f010")]
        public static FontImageSource AccountMultiplePlus => CreateImageSource("\uf010");
        [Description("f011")]
        public static FontImageSource AccountNetwork => CreateImageSource("\uf011");
        [Description("f012")]
        public static FontImageSource AccountOff => CreateImageSource("\uf012");
        [Description("f013")]
        public static FontImageSource AccountOutline => CreateImageSource("\uf013");
        [Description("f014")]
        public static FontImageSource AccountPlus => CreateImageSource("\uf014");
        [Description("f015")]
        public static FontImageSource AccountRemove => CreateImageSource("\uf015");
        [Description("f016")]
        public static FontImageSource AccountSearch => CreateImageSource("\uf016");
        [Description("f017")]
        public static FontImageSource AccountStar => CreateImageSource("\uf017");
        /// <summary>
        /// Orbit at f018 is another name that breaks the alphabetical run. Its code is still the
        /// next one after AccountStar at f017.
        /// </summary>
        [Description("f018")]
        public static FontImageSource Orbit => CreateImageSource("\uf018");
        [Description("f019")]
        public static FontImageSource AccountSwitch => CreateImageSource("\uf019");
        [Description("f01a")]
        public static FontImageSource Adjust => CreateImageSource("\uf01a");
        [Description("f01b")]
        public static FontImageSource AirConditioner => CreateImageSource("\uf01b");
        [Description("f01c")]
        public static FontImageSource Airballoon => CreateImageSource("\uf01c");
        /// <summary>
        /// Related glyphs often appear as a base and an Off variant on adjacent codes, as with
        /// Airplane at f01d and AirplaneOff at f01e. The Off entry is a separate glyph with its own
        /// property, not a state of the base one.
        /// </summary>
        [Description("f01d")]
        public static FontImageSource Airplane => CreateImageSource("\uf01d");
        [Description("f01e")]
        public static FontImageSource AirplaneOff => CreateImageSource("\uf01e");
        [Description("f01f")]
        public static FontImageSource Airplay => CreateImageSource("\uf01f");
        [Description("f020")]
        public static FontImageSource Alarm => CreateImageSource("\uf020");
        [Description("f021")]
        public static FontImageSource AlarmCheck => CreateImageSource("\uf021");
        [Description("f022")]
        public static FontImageSource AlarmMultiple => CreateImageSource("\uf022");
        [Description("f023")]
        public static FontImageSource AlarmOff => CreateImageSource("\uf023");
        [Description("f024")]
        public static FontImageSource AlarmPlus => CreateImageSource("\uf024");
        [Description("f025")]
        public static FontImageSource Album => CreateImageSource("\uf025");
        [Description("f026")]
        public static FontImageSource Alert => CreateImageSource("\uf026");
        [Description("f027")]
        public static FontImageSource AlertBox => CreateImageSource("\uf027");
        [Description("f028")]
        public static FontImageSource AlertCircle => CreateImageSource("\uf028");
        [Description("f029")]
        public static FontImageSource AlertOctagon => CreateImageSource("\uf029");
        [Description("f02a")]
        public static FontImageSource AlertOutline => CreateImageSource("\uf02a");
        /// <summary>
        /// Alpha here is an icon glyph at f02b. It is separate from the AlphaA to AlphaZ properties
        /// above, which return plain capital letters.
        /// </summary>
        [Description("f02b")]
        public static FontImageSource Alpha => CreateImageSource("\uf02b");
        [Description("f02c")]
        public static FontImageSource Alphabetical => CreateImageSource("\uf02c");
        [Description("f02d")]
        public static FontImageSource Amazon => CreateImageSource("\uf02d");
        [Description("f02e")]
        public static FontImageSource AmazonDrive => CreateImageSource("\uf02e");
        [Description("f02f")]
        public static FontImageSource Ambulance => CreateImageSource("\uf02f");
        [Description("f030")]
        public static FontImageSource Amplifier => CreateImageSource("\uf030");
        [Description("f031")]
        public static FontImageSource Anchor => CreateImageSource("\uf031");
        [Description("f032")]
        public static FontImageSource Android => CreateImageSource("\uf032");
        [Description("f033")]
        public static FontImageSource AndroidDebugBridge => CreateImageSource("\uf033");
        [Description("f034")]
        public static FontImageSource AndroidStudio => CreateImageSource("\uf034");
        [Description("f035")]
        public static FontImageSource Apple => CreateImageSource("\uf035");
        [Description("f036")]
        public static FontImageSource AppleFinder => CreateImageSource("\uf036");
        [Description("f037")]
        public static FontImageSource AppleIos => CreateImageSource("\uf037");
        [Description("f038")]
        public static FontImageSource AppleIcloud => CreateImageSource("\uf038");
        [Description("f039")]
        public static FontImageSource AppleSafari => CreateImageSource("\uf039");
        [Description("f03a")]
        public static FontImageSource FontAwesome => CreateImageSource("\uf03a");
        [Description("f03b")]
        public static FontImageSource Apps => CreateImageSource("\uf03b");
        [Description("f03c")]
        public static FontImageSource Archive => CreateImageSource("\uf03c");
        [Description("f03d")]
        public static FontImageSource ArrangeBringForward => CreateImageSource("\uf03d");
        [Description("f03e")]
        public static FontImageSource ArrangeBringToFront => CreateImageSource("\uf03e");
        [Description("f03f")]
        public static FontImageSource ArrangeSendBackward => CreateImageSource("\uf03f");
        [Description("f040")]
        public static FontImageSource ArrangeSendToBack => CreateImageSource("\uf040");
        [Description("f041")]
        public static FontImageSource ArrowAll => CreateImageSource("\uf041");
        [Description("f042")]
        public static FontImageSource ArrowBottomLeft => CreateImageSource("\uf042");
        [Description("f043")]
        public static FontImageSource ArrowBottomRight => CreateImageSource("\uf043");
        [Description("f044")]
        public static FontImageSource ArrowCollapseAll => CreateImageSource("\uf044");
        /// <summary>
        /// The arrow glyphs come in groups of seven per direction: plain, Thick, BoldCircle,
        /// BoldCircleOutline, BoldHexagonOutline, DropCircle and DropCircleOutline. The first group
        /// is the down arrows, starting with ArrowDown at f045. ArrowExpandAll at f04c sits between
        /// the down and left groups.
        /// </summary>
        [Description("f045")]
        public static FontImageSource ArrowDown => CreateImageSource("\uf045");
        [Description("f046")]
        public static FontImageSource ArrowDownThick => CreateImageSource("\uf046");
        [Description("f047")]
        public static FontImageSource ArrowDownBoldCircle => CreateImageSource("\uf047");
        [Description("f048")]
        public static FontImageSource ArrowDownBoldCircleOutline => CreateImageSource("\uf048");
        [Description("f049")]
        public static FontImageSource ArrowDownBoldHexagonOutline => CreateImageSource("\uf049");
        [Description("f04a")]
        public static FontImageSource ArrowDownDropCircle => CreateImageSource("\uf04a");
        [Description("f04b")]
        public static FontImageSource ArrowDownDropCircleOutline => CreateImageSource("\uf04b");
        [Description("f04c")]
        public static FontImageSource ArrowExpandAll => CreateImageSource("\uf04c");
        [Description("f04d")]
        public static FontImageSource ArrowLeft => CreateImageSource("\uf04d");
        [Description("f04e")]
        public static FontImageSource ArrowLeftThick => CreateImageSource("\uf04e");
        [Description("f04f")]
        public static FontImageSource ArrowLeftBoldCircle => CreateImageSource("\uf04f");
        [Description("f050")]
        public static FontImageSource ArrowLeftBoldCircleOutline => CreateImageSource("\uf050");
        [Description("f051")]
        public static FontImageSource ArrowLeftBoldHexagonOutline => CreateImageSource("\uf051");
        [Description("f052")]
        public static FontImageSource ArrowLeftDropCircle => CreateImageSource("\uf052");
        [Description("f053")]
        public static FontImageSource ArrowLeftDropCircleOutline => CreateImageSource("\uf053");
        /// <summary>
        /// ArrowRight at f054 begins the right-pointing group directly after the left group ends at
        /// f053. ArrowTopLeft and ArrowTopRight, at f05b and f05c, then separate it from the up
        /// group that starts at f05d.
        /// </summary>
        [Description("f054")]
        public static FontImageSource ArrowRight => CreateImageSource("\uf054");
        [Description("f055")]
        public static FontImageSource ArrowRightThick => CreateImageSource("\uf055");
        [Description("f056")]
        public static FontImageSource ArrowRightBoldCircle => CreateImageSource("\uf056");
        [Description("f057")]
        public static FontImageSource ArrowRightBoldCircleOutline => CreateImageSource("\uf057");
        [Description("f058")]
        public static FontImageSource ArrowRightBoldHexagonOutline => CreateImageSource("\uf058");
        [Description("f059")]
        public static FontImageSource ArrowRightDropCircle => CreateImageSource("\uf059");
        [Description("f05a")]
        public static FontImageSource ArrowRightDropCircleOutline => CreateImageSource("\uf05a");
        [Description("f05b")]
        public static FontImageSource ArrowTopLeft => CreateImageSource("\uf05b");
        [Description("f05c")]
        public static FontImageSource ArrowTopRight => CreateImageSource("\uf05c");
        [Description("f05d")]
        public static FontImageSource ArrowUp => CreateImageSource("\uf05d");
        [Description("f05e")]
        public static FontImageSource ArrowUpThick => CreateImageSource("\uf05e");
        [Description("f05f")]
        public static FontImageSource ArrowUpBoldCircle => CreateImageSource("\uf05f");
        [Description("f060")]
        public static FontImageSource ArrowUpBoldCircleOutline => CreateImageSource("\uf060");
        [Description("f061")]
        public static FontImageSource ArrowUpBoldHexagonOutline => CreateImageSource("\uf061");
        [Description("f062")]
        public static FontImageSource ArrowUpDropCircle => CreateImageSource("\uf062");
        [Description("f063")]
        public static FontImageSource ArrowUpDropCircleOutline => CreateImageSource("\uf063");
        /// <summary>
        /// Assistant at f064 follows the last arrow entry. Codes keep advancing by exactly one with
        /// no gaps, so the icon properties from f001 to f092 number 0x92, which is 146.
        /// </summary>
        [Description("f064")]
        public static FontImageSource Assistant => CreateImageSource("\uf064");
        [Description("f065")]
        public static FontImageSource At => CreateImageSource("\uf065");
        [Description("f066")]
        public static FontImageSource Attachment => CreateImageSource("\uf066");
        [Description("f067")]
        public static FontImageSource Audiobook => CreateImageSource("\uf067");
        [Description("f068")]
        public static FontImageSource AutoFix => CreateImageSource("\uf068");
        [Description("f069")]
        public static FontImageSource AutoUpload => CreateImageSource("\uf069");
        [Description("f06a")]
        public static FontImageSource Autorenew => CreateImageSource("\uf06a");
        [Description("f06b")]
        public static FontImageSource AvTimer => CreateImageSource("\uf06b");
        [Description("f06c")]
        public static FontImageSource Baby => CreateImageSource("\uf06c");
        [Description("f06d")]
        public static FontImageSource Backburger => CreateImageSource("\uf06d");
        [Description("f06e")]
        public static FontImageSource Backspace => CreateImageSource("\uf06e");
        [Description("f06f")]
        public static FontImageSource BackupRestore => CreateImageSource("\uf06f");
        /// <summary>
        /// As public static properties, these can be referenced from XAML with x:Static or from
        /// code as FontImages.Bank. Renaming one breaks every reference that uses the old name.
        /// </summary>
        [Description("f070")]
        public static FontImageSource Bank => CreateImageSource("\uf070");
        [Description("f071")]
        public static FontImageSource Barcode => CreateImageSource("\uf071");
        [Description("f072")]
        public static FontImageSource BarcodeScan => CreateImageSource("\uf072");
        [Description("f073")]
        public static FontImageSource Barley => CreateImageSource("\uf073");
        [Description("f074")]
        public static FontImageSource Barrel => CreateImageSource("\uf074");
        [Description("f075")]
        public static FontImageSource Basecamp => CreateImageSource("\uf075");
        [Description("f076")]
        public static FontImageSource Basket => CreateImageSource("\uf076");
        [Description("f077")]
        public static FontImageSource BasketFill => CreateImageSource("\uf077");
        [Description("f078")]
        public static FontImageSource BasketUnfill => CreateImageSource("\uf078");
        /// <summary>
        /// Battery is the generic glyph at f079. The level variants that follow start at f07a for
        /// 10 and add one code per ten percent, so Battery50 is f07a plus 4, which is f07e.
        /// </summary>
        [Description("f079")]
        public static FontImageSource Battery => CreateImageSource("\uf079");
        [Description("f07a")]
        public static FontImageSource Battery10 => CreateImageSource("\uf07a");
        [Description("f07b")]
        public static FontImageSource Battery20 => CreateImageSource("\uf07b");
        [Description("f07c")]
        public static FontImageSource Battery30 => CreateImageSource("\uf07c");
        [Description("f07d")]
        public static FontImageSource Battery40 => CreateImageSource("\uf07d");
        [Description("f07e")]
        public static FontImageSource Battery50 => CreateImageSource("\uf07e");
        [Description("f07f")]
        public static FontImageSource Battery60 => CreateImageSource("\uf07f");
        [Description("f080")]
        public static FontImageSource Battery70 => CreateImageSource("\uf080");
        [Description("f081")]
        public static FontImageSource Battery80 => CreateImageSource("\uf081");
        [Description("f082")]
        public static FontImageSource Battery90 => CreateImageSource("\uf082");
        /// <summary>
        /// BatteryAlert at f083 comes right after Battery90 at f082. There is no Battery100
        /// property in this level run.
        /// </summary>
        [Description("f083")]
        public static FontImageSource BatteryAlert => CreateImageSource("\uf083");
        /// <summary>
        /// The charging series runs BatteryCharging, then 100, 20, 30, 40, 60, 80 and 90, at f084
        /// through f08b. Its suffixes are not evenly spaced, so a level such as 50 has no charging
        /// property here.
        /// </summary>
        [Description("f084")]
        public static FontImageSource BatteryCharging => CreateImageSource("\uf084");
        [Description("f085")]
        public static FontImageSource BatteryCharging100 => CreateImageSource("\uf085");
        [Description("f086")]
        public static FontImageSource BatteryCharging20 => CreateImageSource("\uf086");
        [Description("f087")]
        public static FontImageSource BatteryCharging30 => CreateImageSource("\uf087");
        [Description("f088")]
        public static FontImageSource BatteryCharging40 => CreateImageSource("\uf088");
        [Description("f089")]
        public static FontImageSource BatteryCharging60 => CreateImageSource("\uf089");
        [Description("f08a")]
        public static FontImageSource BatteryCharging80 => CreateImageSource("\uf08a");
        [Description("f08b")]
        public static FontImageSource BatteryCharging90 => CreateImageSource("\uf08b");
        /// <summary>
        /// BatteryMinus through BatteryUnknown, at f08c to f091, are status glyphs rather than
        /// levels. Their order follows the codes, not any charge value, so pick them by name.
        /// </summary>
        [Description("f08c")]
        public static FontImageSource BatteryMinus => CreateImageSource("\uf08c");
        [Description("f08d")]
        public static FontImageSource BatteryNegative => CreateImageSource("\uf08d");
        [Description("f08e")]
        public static FontImageSource BatteryOutline => CreateImageSource("\uf08e");
        [Description("f08f")]
        public static FontImageSource BatteryPlus => CreateImageSource("\uf08f");
        [Description("f090")]
        public static FontImageSource BatteryPositive => CreateImageSource("\uf090");
        [Description("f091")]
        public static FontImageSource BatteryUnknown => CreateImageSource("\uf091");
        /// <summary>
        /// Beach at f092 is the highest code in this file. A glyph appended after it would take
        /// f093 and, to keep the pattern, a Description of "f093".
        /// </summary>
        [Description("f092")]
        public static FontImageSource Beach => CreateImageSource("\uf092");
    }
}
