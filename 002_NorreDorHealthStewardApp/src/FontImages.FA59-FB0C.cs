using System.ComponentModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// font images.
    /// </summary>
    public static partial class FontImages
    {
        /// <summary>
        /// Gets the human female female.
        /// </summary>
        /// <value>The human female female.</value>
        [Description("fa59")]
        public static FontImageSource HumanFemaleFemale => CreateImageSource("\uFA59");
        /// <summary>
        /// Gets the human female girl.
        /// </summary>
        /// <value>The human female girl.</value>
        [Description("fa5a")]
        public static FontImageSource HumanFemaleGirl => CreateImageSource("\uFA5A");
        /// <summary>
        /// Gets the human male boy.
        /// </summary>
        /// <value>The human male boy.</value>
        [Description("fa5b")]
        public static FontImageSource HumanMaleBoy => CreateImageSource("\uFA5B");
        /// <summary>
        /// Gets the human male girl.
        /// </summary>
        /// <value>The human male girl.</value>
        [Description("fa5c")]
        public static FontImageSource HumanMaleGirl => CreateImageSource("\uFA5C");
        /// <summary>
        /// Gets the human male male.
        /// </summary>
        /// <value>The human male male.</value>
        [Description("fa5d")]
        public static FontImageSource HumanMaleMale => CreateImageSource("\uFA5D");
        /// <summary>
        /// Gets the ip.
        /// </summary>
        /// <value>The ip.</value>
        [Description("fa5e")]
        public static FontImageSource Ip => CreateImageSource("\uFA5E");
        /// <summary>
        /// Gets the ip network.
        /// </summary>
        /// <value>The ip network.</value>
        [Description("fa5f")]
        public static FontImageSource IpNetwork => CreateImageSource("\uFA5F");
        /// <summary>
        /// Gets the litecoin.
        /// </summary>
        /// <value>The litecoin.</value>
        [Description("fa60")]
        public static FontImageSource Litecoin => CreateImageSource("\uFA60");
        /// <summary>
        /// Gets the magnify minus cursor.
        /// </summary>
        /// <value>The magnify minus cursor.</value>
        [Description("fa61")]
        public static FontImageSource MagnifyMinusCursor => CreateImageSource("\uFA61");
        /// <summary>
        /// Gets the magnify plus cursor.
        /// </summary>
        /// <value>The magnify plus cursor.</value>
        [Description("fa62")]
        public static FontImageSource MagnifyPlusCursor => CreateImageSource("\uFA62");
        /// <summary>
        /// Gets the menu swap.
        /// </summary>
        /// <value>The menu swap.</value>
        [Description("fa63")]
        public static FontImageSource MenuSwap => CreateImageSource("\uFA63");
        /// <summary>
        /// Gets the menu swap outline.
        /// </summary>
        /// <value>The menu swap outline.</value>
        [Description("fa64")]
        public static FontImageSource MenuSwapOutline => CreateImageSource("\uFA64");
        /// <summary>
        /// Gets the puzzle outline.
        /// </summary>
        /// <value>The puzzle outline.</value>
        [Description("fa65")]
        public static FontImageSource PuzzleOutline => CreateImageSource("\uFA65");
        /// <summary>
        /// Gets the registered trademark.
        /// </summary>
        /// <value>The registered trademark.</value>
        [Description("fa66")]
        public static FontImageSource RegisteredTrademark => CreateImageSource("\uFA66");
        /// <summary>
        /// Gets the resize.
        /// </summary>
        /// <value>The resize.</value>
        [Description("fa67")]
        public static FontImageSource Resize => CreateImageSource("\uFA67");
        /// <summary>
        /// Gets the router wireless settings.
        /// </summary>
        /// <value>The router wireless settings.</value>
        [Description("fa68")]
        public static FontImageSource RouterWirelessSettings => CreateImageSource("\uFA68");
        /// <summary>
        /// Gets the safe.
        /// </summary>
        /// <value>The safe.</value>
        [Description("fa69")]
        public static FontImageSource Safe => CreateImageSource("\uFA69");
        /// <summary>
        /// Gets the scissors cutting.
        /// </summary>
        /// <value>The scissors cutting.</value>
        [Description("fa6a")]
        public static FontImageSource ScissorsCutting => CreateImageSource("\uFA6A");
        /// <summary>
        /// Gets the select drag.
        /// </summary>
        /// <value>The select drag.</value>
        [Description("fa6b")]
        public static FontImageSource SelectDrag => CreateImageSource("\uFA6B");
        /// <summary>
        /// Gets the selection drag.
        /// </summary>
        /// <value>The selection drag.</value>
        [Description("fa6c")]
        public static FontImageSource SelectionDrag => CreateImageSource("\uFA6C");
        /// <summary>
        /// Gets the settings helper.
        /// </summary>
        /// <value>The settings helper.</value>
        [Description("fa6d")]
        public static FontImageSource SettingsHelper => CreateImageSource("\uFA6D");
        /// <summary>
        /// Gets the signal5g.
        /// </summary>
        /// <value>The signal5g.</value>
        [Description("fa6e")]
        public static FontImageSource Signal5g => CreateImageSource("\uFA6E");
        /// <summary>
        /// Gets the silverware fork knife.
        /// </summary>
        /// <value>The silverware fork knife.</value>
        [Description("fa6f")]
        public static FontImageSource SilverwareForkKnife => CreateImageSource("\uFA6F");
        /// <summary>
        /// Gets the smog.
        /// </summary>
        /// <value>The smog.</value>
        [Description("fa70")]
        public static FontImageSource Smog => CreateImageSource("\uFA70");
        /// <summary>
        /// Gets the solar power.
        /// </summary>
        /// <value>The solar power.</value>
        [Description("fa71")]
        public static FontImageSource SolarPower => CreateImageSource("\uFA71");
        /// <summary>
        /// Gets the star box.
        /// </summary>
        /// <value>The star box.</value>
        [Description("fa72")]
        public static FontImageSource StarBox => CreateImageSource("\uFA72");
        /// <summary>
        /// Gets the star box outline.
        /// </summary>
        /// <value>The star box outline.</value>
        [Description("fa73")]
        public static FontImageSource StarBoxOutline => CreateImageSource("\uFA73");
        /// <summary>
        /// Gets the table plus.
        /// </summary>
        /// <value>The table plus.</value>
        [Description("fa74")]
        public static FontImageSource TablePlus => CreateImageSource("\uFA74");
        /// <summary>
        /// Gets the table remove.
        /// </summary>
        /// <value>The table remove.</value>
        [Description("fa75")]
        public static FontImageSource TableRemove => CreateImageSource("\uFA75");
        /// <summary>
        /// Gets the target variant.
        /// </summary>
        /// <value>The target variant.</value>
        [Description("fa76")]
        public static FontImageSource TargetVariant => CreateImageSource("\uFA76");
        /// <summary>
        /// Gets the trademark.
        /// </summary>
        /// <value>The trademark.</value>
        [Description("fa77")]
        public static FontImageSource Trademark => CreateImageSource("\uFA77");
        /// <summary>
        /// Gets the trash can.
        /// </summary>
        /// <value>The trash can.</value>
        [Description("fa78")]
        public static FontImageSource TrashCan => CreateImageSource("\uFA78");
        /// <summary>
        /// Gets the trash can outline.
        /// </summary>
        /// <value>The trash can outline.</value>
        [Description("fa79")]
        public static FontImageSource TrashCanOutline => CreateImageSource("\uFA79");
        /// <summary>
        /// Gets the tshirt crew.
        /// </summary>
        /// <value>The tshirt crew.</value>
        [Description("fa7a")]
        public static FontImageSource TshirtCrew => CreateImageSource("\uFA7A");
        /// <summary>
        /// Gets the tshirt v.
        /// </summary>
        /// <value>The tshirt v.</value>
        [Description("fa7b")]
        public static FontImageSource TshirtV => CreateImageSource("\uFA7B");
        /// <summary>
        /// Gets the zodiac aquarius.
        /// </summary>
        /// <value>The zodiac aquarius.</value>
        [Description("fa7c")]
        public static FontImageSource ZodiacAquarius => CreateImageSource("\uFA7C");
        /// <summary>
        /// Gets the zodiac aries.
        /// </summary>
        /// <value>The zodiac aries.</value>
        [Description("fa7d")]
        public static FontImageSource ZodiacAries => CreateImageSource("\uFA7D");
        /// <summary>
        /// Gets the zodiac cancer.
        /// </summary>
        /// <value>The zodiac cancer.</value>
        [Description("fa7e")]
        public static FontImageSource ZodiacCancer => CreateImageSource("\uFA7E");
        /// <summary>
        /// Gets the zodiac capricorn.
        /// </summary>
        /// <value>The zodiac capricorn.</value>
        [Description("fa7f")]
        public static FontImageSource ZodiacCapricorn => CreateImageSource("\uFA7F");
        /// <summary>
        /// Gets the zodiac gemini.
        /// </summary>
        /// <value>The zodiac gemini.</value>
        [Description("fa80")]
        public static FontImageSource ZodiacGemini => CreateImageSource("\uFA80");
        /// <summary>
        /// Gets the zodiac leo.
        /// </summary>
        /// <value>The zodiac leo.</value>
        [Description("fa81")]
        public static FontImageSource ZodiacLeo => CreateImageSource("\uFA81");
        /// <summary>
        /// Gets the zodiac libra.
        /// </summary>
        /// <value>The zodiac libra.</value>
        [Description("fa82")]
        public static FontImageSource ZodiacLibra => CreateImageSource("\uFA82");
        /// <summary>
        /// Gets the zodiac pisces.
        /// </summary>
        /// <value>The zodiac pisces.</value>
        [Description("fa83")]
        public static FontImageSource ZodiacPisces => CreateImageSource("\uFA83");
        /// <summary>
        /// Gets the zodiac sagittarius.
        /// </summary>
        /// <value>The zodiac sagittarius.</value>
        [Description("fa84")]
        public static FontImageSource ZodiacSagittarius => CreateImageSource("\uFA84");
        /// <summary>
        /// Gets the zodiac scorpio.
        /// </summary>
        /// <value>The zodiac scorpio.</value>
        [Description("fa85")]
        public static FontImageSource ZodiacScorpio => CreateImageSource("\uFA85");
        /// <summary>
        /// Gets the zodiac taurus.
        /// </summary>
        /// <value>The zodiac taurus.</value>
        [Description("fa86")]
        public static FontImageSource ZodiacTaurus => CreateImageSource("\uFA86");
        /// <summary>
        /// Gets the zodiac virgo.
        /// </summary>
        /// <value>The zodiac virgo.</value>
        [Description("fa87")]
        public static FontImageSource ZodiacVirgo => CreateImageSource("\uFA87");
        /// <summary>
        /// Gets the account child.
        /// </summary>
        /// <value>The account child.</value>
        [Description("fa88")]
        public static FontImageSource AccountChild => CreateImageSource("\uFA88");
        /// <summary>
        /// Gets the account child circle.
        /// </summary>
        /// <value>The account child circle.</value>
        [Description("fa89")]
        public static FontImageSource AccountChildCircle => CreateImageSource("\uFA89");
        /// <summary>
        /// Gets the account supervisor.
        /// </summary>
        /// <value>The account supervisor.</value>
        [Description("fa8a")]
        public static FontImageSource AccountSupervisor => CreateImageSource("\uFA8A");
        /// <summary>
        /// Gets the account supervisor circle.
        /// </summary>
        /// <value>The account supervisor circle.</value>
        [Description("fa8b")]
        public static FontImageSource AccountSupervisorCircle => CreateImageSource("\uFA8B");
        /// <summary>
        /// Gets the ampersand.
        /// </summary>
        /// <value>The ampersand.</value>
        [Description("fa8c")]
        public static FontImageSource Ampersand => CreateImageSource("\uFA8C");
        /// <summary>
        /// Gets the android auto.
        /// </summary>
        /// <value>The android auto.</value>
        [Description("fa8d")]
        public static FontImageSource AndroidAuto => CreateImageSource("\uFA8D");
        /// <summary>
        /// Gets the animation outline.
        /// </summary>
        /// <value>The animation outline.</value>
        [Description("fa8e")]
        public static FontImageSource AnimationOutline => CreateImageSource("\uFA8E");
        /// <summary>
        /// Gets the animation play outline.
        /// </summary>
        /// <value>The animation play outline.</value>
        [Description("fa8f")]
        public static FontImageSource AnimationPlayOutline => CreateImageSource("\uFA8F");
        /// <summary>
        /// Gets the bell off outline.
        /// </summary>
        /// <value>The bell off outline.</value>
        [Description("fa90")]
        public static FontImageSource BellOffOutline => CreateImageSource("\uFA90");
        /// <summary>
        /// Gets the bell plus outline.
        /// </summary>
        /// <value>The bell plus outline.</value>
        [Description("fa91")]
        public static FontImageSource BellPlusOutline => CreateImageSource("\uFA91");
        /// <summary>
        /// Gets the bell sleep outline.
        /// </summary>
        /// <value>The bell sleep outline.</value>
        [Description("fa92")]
        public static FontImageSource BellSleepOutline => CreateImageSource("\uFA92");
        /// <summary>
        /// Gets the book multiple minus.
        /// </summary>
        /// <value>The book multiple minus.</value>
        [Description("fa93")]
        public static FontImageSource BookMultipleMinus => CreateImageSource("\uFA93");
        /// <summary>
        /// Gets the book multiple plus.
        /// </summary>
        /// <value>The book multiple plus.</value>
        [Description("fa94")]
        public static FontImageSource BookMultiplePlus => CreateImageSource("\uFA94");
        /// <summary>
        /// Gets the book multiple remove.
        /// </summary>
        /// <value>The book multiple remove.</value>
        [Description("fa95")]
        public static FontImageSource BookMultipleRemove => CreateImageSource("\uFA95");
        /// <summary>
        /// Gets the book remove.
        /// </summary>
        /// <value>The book remove.</value>
        [Description("fa96")]
        public static FontImageSource BookRemove => CreateImageSource("\uFA96");
        /// <summary>
        /// Gets the briefcase edit.
        /// </summary>
        /// <value>The briefcase edit.</value>
        [Description("fa97")]
        public static FontImageSource BriefcaseEdit => CreateImageSource("\uFA97");
        /// <summary>
        /// Gets the bus alert.
        /// </summary>
        /// <value>The bus alert.</value>
        [Description("fa98")]
        public static FontImageSource BusAlert => CreateImageSource("\uFA98");
        /// <summary>
        /// Gets the calculator variant.
        /// </summary>
        /// <value>The calculator variant.</value>
        [Description("fa99")]
        public static FontImageSource CalculatorVariant => CreateImageSource("\uFA99");
        /// <summary>
        /// Gets the caps lock.
        /// </summary>
        /// <value>The caps lock.</value>
        [Description("fa9a")]
        public static FontImageSource CapsLock => CreateImageSource("\uFA9A");
        /// <summary>
        /// Gets the cash refund.
        /// </summary>
        /// <value>The cash refund.</value>
        [Description("fa9b")]
        public static FontImageSource CashRefund => CreateImageSource("\uFA9B");
        /// <summary>
        /// Gets the checkbook.
        /// </summary>
        /// <value>The checkbook.</value>
        [Description("fa9c")]
        public static FontImageSource Checkbook => CreateImageSource("\uFA9C");
        /// <summary>
        /// Gets the circle slice1.
        /// </summary>
        /// <value>The circle slice1.</value>
        [Description("fa9d")]
        public static FontImageSource CircleSlice1 => CreateImageSource("\uFA9D");
        /// <summary>
        /// Gets the circle slice2.
        /// </summary>
        /// <value>The circle slice2.</value>
        [Description("fa9e")]
        public static FontImageSource CircleSlice2 => CreateImageSource("\uFA9E");
        /// <summary>
        /// Gets the circle slice3.
        /// </summary>
        /// <value>The circle slice3.</value>
        [Description("fa9f")]
        public static FontImageSource CircleSlice3 => CreateImageSource("\uFA9F");
        /// <summary>
        /// Gets the circle slice4.
        /// </summary>
        /// <value>The circle slice4.</value>
        [Description("faa0")]
        public static FontImageSource CircleSlice4 => CreateImageSource("\uFAA0");
        /// <summary>
        /// Gets the circle slice5.
        /// </summary>
        /// <value>The circle slice5.</value>
        [Description("faa1")]
        public static FontImageSource CircleSlice5 => CreateImageSource("\uFAA1");
        /// <summary>
        /// Gets the circle slice6.
        /// </summary>
        /// <value>The circle slice6.</value>
        [Description("faa2")]
        public static FontImageSource CircleSlice6 => CreateImageSource("\uFAA2");
        /// <summary>
        /// Gets the circle slice7.
        /// </summary>
        /// <value>The circle slice7.</value>
        [Description("faa3")]
        public static FontImageSource CircleSlice7 => CreateImageSource("\uFAA3");
        /// <summary>
        /// Gets the circle slice8.
        /// </summary>
        /// <value>The circle slice8.</value>
        [Description("faa4")]
        public static FontImageSource CircleSlice8 => CreateImageSource("\uFAA4");
        /// <summary>
        /// Gets the collapse all.
        /// </summary>
        /// <value>The collapse all.</value>
        [Description("faa5")]
        public static FontImageSource CollapseAll => CreateImageSource("\uFAA5");
        /// <summary>
        /// Gets the collapse all outline.
        /// </summary>
        /// <value>The collapse all outline.</value>
        [Description("faa6")]
        public static FontImageSource CollapseAllOutline => CreateImageSource("\uFAA6");
        /// <summary>
        /// Gets the credit card refund.
        /// </summary>
        /// <value>The credit card refund.</value>
        [Description("faa7")]
        public static FontImageSource CreditCardRefund => CreateImageSource("\uFAA7");
        /// <summary>
        /// Gets the database check.
        /// </summary>
        /// <value>The database check.</value>
        [Description("faa8")]
        public static FontImageSource DatabaseCheck => CreateImageSource("\uFAA8");
        /// <summary>
        /// Gets the database lock.
        /// </summary>
        /// <value>The database lock.</value>
        [Description("faa9")]
        public static FontImageSource DatabaseLock => CreateImageSource("\uFAA9");
        /// <summary>
        /// Gets the desktop tower monitor.
        /// </summary>
        /// <value>The desktop tower monitor.</value>
        [Description("faaa")]
        public static FontImageSource DesktopTowerMonitor => CreateImageSource("\uFAAA");
        /// <summary>
        /// Gets the dishwasher.
        /// </summary>
        /// <value>The dishwasher.</value>
        [Description("faab")]
        public static FontImageSource Dishwasher => CreateImageSource("\uFAAB");
        /// <summary>
        /// Gets the dog service.
        /// </summary>
        /// <value>The dog service.</value>
        [Description("faac")]
        public static FontImageSource DogService => CreateImageSource("\uFAAC");
        /// <summary>
        /// Gets the dot net.
        /// </summary>
        /// <value>The dot net.</value>
        [Description("faad")]
        public static FontImageSource DotNet => CreateImageSource("\uFAAD");
        /// <summary>
        /// Gets the egg.
        /// </summary>
        /// <value>The egg.</value>
        [Description("faae")]
        public static FontImageSource Egg => CreateImageSource("\uFAAE");
        /// <summary>
        /// Gets the egg easter.
        /// </summary>
        /// <value>The egg easter.</value>
        [Description("faaf")]
        public static FontImageSource EggEaster => CreateImageSource("\uFAAF");
        /// <summary>
        /// Gets the email check.
        /// </summary>
        /// <value>The email check.</value>
        [Description("fab0")]
        public static FontImageSource EmailCheck => CreateImageSource("\uFAB0");
        /// <summary>
        /// Gets the email check outline.
        /// </summary>
        /// <value>The email check outline.</value>
        [Description("fab1")]
        public static FontImageSource EmailCheckOutline => CreateImageSource("\uFAB1");
        /// <summary>
        /// Gets the et.
        /// </summary>
        /// <value>The et.</value>
        [Description("fab2")]
        public static FontImageSource Et => CreateImageSource("\uFAB2");
        /// <summary>
        /// Gets the expand all.
        /// </summary>
        /// <value>The expand all.</value>
        [Description("fab3")]
        public static FontImageSource ExpandAll => CreateImageSource("\uFAB3");
        /// <summary>
        /// Gets the expand all outline.
        /// </summary>
        /// <value>The expand all outline.</value>
        [Description("fab4")]
        public static FontImageSource ExpandAllOutline => CreateImageSource("\uFAB4");
        /// <summary>
        /// Gets the file cabinet.
        /// </summary>
        /// <value>The file cabinet.</value>
        [Description("fab5")]
        public static FontImageSource FileCabinet => CreateImageSource("\uFAB5");
        /// <summary>
        /// Gets the file document box multiple.
        /// </summary>
        /// <value>The file document box multiple.</value>
        [Description("fab6")]
        public static FontImageSource FileDocumentBoxMultiple => CreateImageSource("\uFAB6");
        /// <summary>
        /// Gets the file document box multiple outline.
        /// </summary>
        /// <value>The file document box multiple outline.</value>
        [Description("fab7")]
        public static FontImageSource FileDocumentBoxMultipleOutline => CreateImageSource("\uFAB7");
        /// <summary>
        /// Gets the file move.
        /// </summary>
        /// <value>The file move.</value>
        [Description("fab8")]
        public static FontImageSource FileMove => CreateImageSource("\uFAB8");
        /// <summary>
        /// Gets the folder clock.
        /// </summary>
        /// <value>The folder clock.</value>
        [Description("fab9")]
        public static FontImageSource FolderClock => CreateImageSource("\uFAB9");
        /// <summary>
        /// Gets the folder clock outline.
        /// </summary>
        /// <value>The folder clock outline.</value>
        [Description("faba")]
        public static FontImageSource FolderClockOutline => CreateImageSource("\uFABA");
        /// <summary>
        /// Gets the format annotation minus.
        /// </summary>
        /// <value>The format annotation minus.</value>
        [Description("fabb")]
        public static FontImageSource FormatAnnotationMinus => CreateImageSource("\uFABB");
        /// <summary>
        /// Gets the gesture pinch.
        /// </summary>
        /// <value>The gesture pinch.</value>
        [Description("fabc")]
        public static FontImageSource GesturePinch => CreateImageSource("\uFABC");
        /// <summary>
        /// Gets the gesture spread.
        /// </summary>
        /// <value>The gesture spread.</value>
        [Description("fabd")]
        public static FontImageSource GestureSpread => CreateImageSource("\uFABD");
        /// <summary>
        /// Gets the gesture swipe horizontal.
        /// </summary>
        /// <value>The gesture swipe horizontal.</value>
        [Description("fabe")]
        public static FontImageSource GestureSwipeHorizontal => CreateImageSource("\uFABE");
        /// <summary>
        /// Gets the gesture swipe vertical.
        /// </summary>
        /// <value>The gesture swipe vertical.</value>
        [Description("fabf")]
        public static FontImageSource GestureSwipeVertical => CreateImageSource("\uFABF");
        /// <summary>
        /// Gets the hail.
        /// </summary>
        /// <value>The hail.</value>
        [Description("fac0")]
        public static FontImageSource Hail => CreateImageSource("\uFAC0");
        /// <summary>
        /// Gets the helicopter.
        /// </summary>
        /// <value>The helicopter.</value>
        [Description("fac1")]
        public static FontImageSource Helicopter => CreateImageSource("\uFAC1");
        /// <summary>
        /// Gets the hexagon slice1.
        /// </summary>
        /// <value>The hexagon slice1.</value>
        [Description("fac2")]
        public static FontImageSource HexagonSlice1 => CreateImageSource("\uFAC2");
        /// <summary>
        /// Gets the hexagon slice2.
        /// </summary>
        /// <value>The hexagon slice2.</value>
        [Description("fac3")]
        public static FontImageSource HexagonSlice2 => CreateImageSource("\uFAC3");
        /// <summary>
        /// Gets the hexagon slice3.
        /// </summary>
        /// <value>The hexagon slice3.</value>
        [Description("fac4")]
        public static FontImageSource HexagonSlice3 => CreateImageSource("\uFAC4");
        /// <summary>
        /// Gets the hexagon slice4.
        /// </summary>
        /// <value>The hexagon slice4.</value>
        [Description("fac5")]
        public static FontImageSource HexagonSlice4 => CreateImageSource("\uFAC5");
        /// <summary>
        /// Gets the hexagon slice5.
        /// </summary>
        /// <value>The hexagon slice5.</value>
        [Description("fac6")]
        public static FontImageSource HexagonSlice5 => CreateImageSource("\uFAC6");
        /// <summary>
        /// Gets the hexagon slice6.
        /// </summary>
        /// <value>The hexagon slice6.</value>
        [Description("fac7")]
        public static FontImageSource HexagonSlice6 => CreateImageSource("\uFAC7");
        /// <summary>
        /// Gets the hexagram.
        /// </summary>
        /// <value>The hexagram.</value>
        [Description("fac8")]
        public static FontImageSource Hexagram => CreateImageSource("\uFAC8");
        /// <summary>
        /// Gets the hexagram outline.
        /// </summary>
        /// <value>The hexagram outline.</value>
        [Description("fac9")]
        public static FontImageSource HexagramOutline => CreateImageSource("\uFAC9");
        /// <summary>
        /// Gets the label off.
        /// </summary>
        /// <value>The label off.</value>
        [Description("faca")]
        public static FontImageSource LabelOff => CreateImageSource("\uFACA");
        /// <summary>
        /// Gets the label off outline.
        /// </summary>
        /// <value>The label off outline.</value>
        [Description("facb")]
        public static FontImageSource LabelOffOutline => CreateImageSource("\uFACB");
        /// <summary>
        /// Gets the label variant.
        /// </summary>
        /// <value>The label variant.</value>
        [Description("facc")]
        public static FontImageSource LabelVariant => CreateImageSource("\uFACC");
        /// <summary>
        /// Gets the label variant outline.
        /// </summary>
        /// <value>The label variant outline.</value>
        [Description("facd")]
        public static FontImageSource LabelVariantOutline => CreateImageSource("\uFACD");
        /// <summary>
        /// Gets the language ruby on rails.
        /// </summary>
        /// <value>The language ruby on rails.</value>
        [Description("face")]
        public static FontImageSource LanguageRubyOnRails => CreateImageSource("\uFACE");
        /// <summary>
        /// Gets the laravel.
        /// </summary>
        /// <value>The laravel.</value>
        [Description("facf")]
        public static FontImageSource Laravel => CreateImageSource("\uFACF");
        /// <summary>
        /// Gets the mastodon.
        /// </summary>
        /// <value>The mastodon.</value>
        [Description("fad0")]
        public static FontImageSource Mastodon => CreateImageSource("\uFAD0");
        /// <summary>
        /// Gets the mastodon variant.
        /// </summary>
        /// <value>The mastodon variant.</value>
        [Description("fad1")]
        public static FontImageSource MastodonVariant => CreateImageSource("\uFAD1");
        /// <summary>
        /// Gets the meetup.
        /// </summary>
        /// <value>The meetup.</value>
        [Description("fad2")]
        public static FontImageSource Meetup => CreateImageSource("\uFAD2");
        /// <summary>
        /// Gets the music circle outline.
        /// </summary>
        /// <value>The music circle outline.</value>
        [Description("fad3")]
        public static FontImageSource MusicCircleOutline => CreateImageSource("\uFAD3");
        /// <summary>
        /// Gets the pinwheel.
        /// </summary>
        /// <value>The pinwheel.</value>
        [Description("fad4")]
        public static FontImageSource Pinwheel => CreateImageSource("\uFAD4");
        /// <summary>
        /// Gets the pinwheel outline.
        /// </summary>
        /// <value>The pinwheel outline.</value>
        [Description("fad5")]
        public static FontImageSource PinwheelOutline => CreateImageSource("\uFAD5");
        /// <summary>
        /// Gets the radiator disabled.
        /// </summary>
        /// <value>The radiator disabled.</value>
        [Description("fad6")]
        public static FontImageSource RadiatorDisabled => CreateImageSource("\uFAD6");
        /// <summary>
        /// Gets the radiator off.
        /// </summary>
        /// <value>The radiator off.</value>
        [Description("fad7")]
        public static FontImageSource RadiatorOff => CreateImageSource("\uFAD7");
        /// <summary>
        /// Gets the select compare.
        /// </summary>
        /// <value>The select compare.</value>
        [Description("fad8")]
        public static FontImageSource SelectCompare => CreateImageSource("\uFAD8");
        /// <summary>
        /// Gets the shield plus.
        /// </summary>
        /// <value>The shield plus.</value>
        [Description("fad9")]
        public static FontImageSource ShieldPlus => CreateImageSource("\uFAD9");
        /// <summary>
        /// Gets the shield plus outline.
        /// </summary>
        /// <value>The shield plus outline.</value>
        [Description("fada")]
        public static FontImageSource ShieldPlusOutline => CreateImageSource("\uFADA");
        /// <summary>
        /// Gets the shield remove.
        /// </summary>
        /// <value>The shield remove.</value>
        [Description("fadb")]
        public static FontImageSource ShieldRemove => CreateImageSource("\uFADB");
        /// <summary>
        /// Gets the shield remove outline.
        /// </summary>
        /// <value>The shield remove outline.</value>
        [Description("fadc")]
        public static FontImageSource ShieldRemoveOutline => CreateImageSource("\uFADC");
        /// <summary>
        /// Gets the shopify.
        /// </summary>
        /// <value>The shopify.</value>
        [Description("fadd")]
        public static FontImageSource Shopify => CreateImageSource("\uFADD");
        /// <summary>
        /// Gets the sina weibo.
        /// </summary>
        /// <value>The sina weibo.</value>
        [Description("fade")]
        public static FontImageSource SinaWeibo => CreateImageSource("\uFADE");
        /// <summary>
        /// Gets the spray bottle.
        /// </summary>
        /// <value>The spray bottle.</value>
        [Description("fadf")]
        public static FontImageSource SprayBottle => CreateImageSource("\uFADF");
        /// <summary>
        /// Gets the squeegee.
        /// </summary>
        /// <value>The squeegee.</value>
        [Description("fae0")]
        public static FontImageSource Squeegee => CreateImageSource("\uFAE0");
        /// <summary>
        /// Gets the star four points.
        /// </summary>
        /// <value>The star four points.</value>
        [Description("fae1")]
        public static FontImageSource StarFourPoints => CreateImageSource("\uFAE1");
        /// <summary>
        /// Gets the star four points outline.
        /// </summary>
        /// <value>The star four points outline.</value>
        [Description("fae2")]
        public static FontImageSource StarFourPointsOutline => CreateImageSource("\uFAE2");
        /// <summary>
        /// Gets the star three points.
        /// </summary>
        /// <value>The star three points.</value>
        [Description("fae3")]
        public static FontImageSource StarThreePoints => CreateImageSource("\uFAE3");
        /// <summary>
        /// Gets the star three points outline.
        /// </summary>
        /// <value>The star three points outline.</value>
        [Description("fae4")]
        public static FontImageSource StarThreePointsOutline => CreateImageSource("\uFAE4");
        /// <summary>
        /// Gets the symfony.
        /// </summary>
        /// <value>The symfony.</value>
        [Description("fae5")]
        public static FontImageSource Symfony => CreateImageSource("\uFAE5");
        /// <summary>
        /// Gets the variable.
        /// </summary>
        /// <value>The variable.</value>
        [Description("fae6")]
        public static FontImageSource Variable => CreateImageSource("\uFAE6");
        /// <summary>
        /// Gets the vector bezier.
        /// </summary>
        /// <value>The vector bezier.</value>
        [Description("fae7")]
        public static FontImageSource VectorBezier => CreateImageSource("\uFAE7");
        /// <summary>
        /// Gets the wiper.
        /// </summary>
        /// <value>The wiper.</value>
        [Description("fae8")]
        public static FontImageSource Wiper => CreateImageSource("\uFAE8");
        /// <summary>
        /// Gets the z wave.
        /// </summary>
        /// <value>The z wave.</value>
        [Description("fae9")]
        public static FontImageSource ZWave => CreateImageSource("\uFAE9");
        /// <summary>
        /// Gets the zend.
        /// </summary>
        /// <value>The zend.</value>
        [Description("faea")]
        public static FontImageSource Zend => CreateImageSource("\uFAEA");
        /// <summary>
        /// Gets the account minus outline.
        /// </summary>
        /// <value>The account minus outline.</value>
        [Description("faeb")]
        public static FontImageSource AccountMinusOutline => CreateImageSource("\uFAEB");
        /// <summary>
        /// Gets the account remove outline.
        /// </summary>
        /// <value>The account remove outline.</value>
        [Description("faec")]
        public static FontImageSource AccountRemoveOutline => CreateImageSource("\uFAEC");
        /// <summary>
        /// Gets the alpha a box.
        /// </summary>
        /// <value>The alpha a box.</value>
        [Description("faed")]
        public static FontImageSource AlphaABox => CreateImageSource("\uFAED");
        /// <summary>
        /// Gets the alpha b box.
        /// </summary>
        /// <value>The alpha b box.</value>
        [Description("faee")]
        public static FontImageSource AlphaBBox => CreateImageSource("\uFAEE");
        /// <summary>
        /// Gets the alpha c box.
        /// </summary>
        /// <value>The alpha c box.</value>
        [Description("faef")]
        public static FontImageSource AlphaCBox => CreateImageSource("\uFAEF");
        /// <summary>
        /// Gets the alpha d box.
        /// </summary>
        /// <value>The alpha d box.</value>
        [Description("faf0")]
        public static FontImageSource AlphaDBox => CreateImageSource("\uFAF0");
        /// <summary>
        /// Gets the alpha e box.
        /// </summary>
        /// <value>The alpha e box.</value>
        [Description("faf1")]
        public static FontImageSource AlphaEBox => CreateImageSource("\uFAF1");
        /// <summary>
        /// Gets the alpha f box.
        /// </summary>
        /// <value>The alpha f box.</value>
        [Description("faf2")]
        public static FontImageSource AlphaFBox => CreateImageSource("\uFAF2");
        /// <summary>
        /// Gets the alpha g box.
        /// </summary>
        /// <value>The alpha g box.</value>
        [Description("faf3")]
        public static FontImageSource AlphaGBox => CreateImageSource("\uFAF3");
        /// <summary>
        /// Gets the alpha h box.
        /// </summary>
        /// <value>The alpha h box.</value>
        [Description("faf4")]
        public static FontImageSource AlphaHBox => CreateImageSource("\uFAF4");
        /// <summary>
        /// Gets the alpha i box.
        /// </summary>
        /// <value>The alpha i box.</value>
        [Description("faf5")]
        public static FontImageSource AlphaIBox => CreateImageSource("\uFAF5");
        /// <summary>
        /// Gets the alpha j box.
        /// </summary>
        /// <value>The alpha j box.</value>
        [Description("faf6")]
        public static FontImageSource AlphaJBox => CreateImageSource("\uFAF6");
        /// <summary>
        /// Gets the alpha k box.
        /// </summary>
        /// <value>The alpha k box.</value>
        [Description("faf7")]
        public static FontImageSource AlphaKBox => CreateImageSource("\uFAF7");
        /// <summary>
        /// Gets the alpha l box.
        /// </summary>
        /// <value>The alpha l box.</value>
        [Description("faf8")]
        public static FontImageSource AlphaLBox => CreateImageSource("\uFAF8");
        /// <summary>
        /// Gets the alpha m box.
        /// </summary>
        /// <value>The alpha m box.</value>
        [Description("faf9")]
        public static FontImageSource AlphaMBox => CreateImageSource("\uFAF9");
        /// <summary>
        /// Gets the alpha n box.
        /// </summary>
        /// <value>The alpha n box.</value>
        [Description("fafa")]
        public static FontImageSource AlphaNBox => CreateImageSource("\uFAFA");
        /// <summary>
        /// Gets the alpha o box.
        /// </summary>
        /// <value>The alpha o box.</value>
        [Description("fafb")]
        public static FontImageSource AlphaOBox => CreateImageSource("\uFAFB");
        /// <summary>
        /// Gets the alpha p box.
        /// </summary>
        /// <value>The alpha p box.</value>
        [Description("fafc")]
        public static FontImageSource AlphaPBox => CreateImageSource("\uFAFC");
        /// <summary>
        /// Gets the alpha q box.
        /// </summary>
        /// <value>The alpha q box.</value>
        [Description("fafd")]
        public static FontImageSource AlphaQBox => CreateImageSource("\uFAFD");
        /// <summary>
        /// Gets the alpha r box.
        /// </summary>
        /// <value>The alpha r box.</value>
        [Description("fafe")]
        public static FontImageSource AlphaRBox => CreateImageSource("\uFAFE");
        /// <summary>
        /// Gets the alpha s box.
        /// </summary>
        /// <value>The alpha s box.</value>
        [Description("faff")]
        public static FontImageSource AlphaSBox => CreateImageSource("\uFAFF");
        /// <summary>
        /// Gets the alpha t box.
        /// </summary>
        /// <value>The alpha t box.</value>
        [Description("fb00")]
        public static FontImageSource AlphaTBox => CreateImageSource("\uFB00");
        /// <summary>
        /// Gets the alpha u box.
        /// </summary>
        /// <value>The alpha u box.</value>
        [Description("fb01")]
        public static FontImageSource AlphaUBox => CreateImageSource("\uFB01");
        /// <summary>
        /// Gets the alpha v box.
        /// </summary>
        /// <value>The alpha v box.</value>
        [Description("fb02")]
        public static FontImageSource AlphaVBox => CreateImageSource("\uFB02");
        /// <summary>
        /// Gets the alpha w box.
        /// </summary>
        /// <value>The alpha w box.</value>
        [Description("fb03")]
        public static FontImageSource AlphaWBox => CreateImageSource("\uFB03");
        /// <summary>
        /// Gets the alpha x box.
        /// </summary>
        /// <value>The alpha x box.</value>
        [Description("fb04")]
        public static FontImageSource AlphaXBox => CreateImageSource("\uFB04");
        /// <summary>
        /// Gets the alpha y box.
        /// </summary>
        /// <value>The alpha y box.</value>
        [Description("fb05")]
        public static FontImageSource AlphaYBox => CreateImageSource("\uFB05");
        /// <summary>
        /// Gets the alpha z box.
        /// </summary>
        /// <value>The alpha z box.</value>
        [Description("fb06")]
        public static FontImageSource AlphaZBox => CreateImageSource("\uFB06");
        /// <summary>
        /// Gets the bulldozer.
        /// </summary>
        /// <value>The bulldozer.</value>
        [Description("fb07")]
        public static FontImageSource Bulldozer => CreateImageSource("\uFB07");
        /// <summary>
        /// Gets the bullhorn outline.
        /// </summary>
        /// <value>The bullhorn outline.</value>
        [Description("fb08")]
        public static FontImageSource BullhornOutline => CreateImageSource("\uFB08");
        /// <summary>
        /// Gets the calendar export.
        /// </summary>
        /// <value>The calendar export.</value>
        [Description("fb09")]
        public static FontImageSource CalendarExport => CreateImageSource("\uFB09");
        /// <summary>
        /// Gets the calendar import.
        /// </summary>
        /// <value>The calendar import.</value>
        [Description("fb0a")]
        public static FontImageSource CalendarImport => CreateImageSource("\uFB0A");
        /// <summary>
        /// Gets the chevron down circle.
        /// </summary>
        /// <value>The chevron down circle.</value>
        [Description("fb0b")]
        public static FontImageSource ChevronDownCircle => CreateImageSource("\uFB0B");
        /// <summary>
        /// Gets the chevron down circle outline.
        /// </summary>
        /// <value>The chevron down circle outline.</value>
        [Description("fb0c")]
        public static FontImageSource ChevronDownCircleOutline => CreateImageSource("\uFB0C");
    }
}
