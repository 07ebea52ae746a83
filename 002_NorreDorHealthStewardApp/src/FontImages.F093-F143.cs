/*
 * Publishes one contiguous block of icon-font glyphs as read-only static FontImageSource
 * properties, each getter passing a one-character string to the class's CreateImageSource helper.
 * The characters run from U+F093 to U+F143 without a gap, one code point per property, so the
 * block holds 0xF143 − 0xF093 + 1 = 176 + 1 = 177 properties. Every property carries a Description
 * attribute whose text is the same code point as four lowercase hex digits. Each getter is
 * expression-bodied, so every read runs CreateImageSource again, and nothing in this file holds on
 * to an instance. The class is static and partial, so C# merges this declaration with any other
 * FontImages declaration in the namespace into one type.
 */
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp;

public static partial class FontImages
{
    [System.ComponentModel.Description("f093")]
    public static FontImageSource Flask => CreateImageSource("\uf093");
    /// <summary>
    /// An expression-bodied getter runs on every access. Two bindings to FontImages.Flask therefore
    /// make two CreateImageSource calls, and whether those calls share one object depends on that
    /// helper, not on this property.
    /// </summary>
    [System.ComponentModel.Description("f094")]
    public static FontImageSource FlaskEmpty => CreateImageSource("\uf094");
    [System.ComponentModel.Description("f095")]
    public static FontImageSource FlaskEmptyOutline => CreateImageSource("\uf095");
    [System.ComponentModel.Description("f096")]
    public static FontImageSource FlaskOutline => CreateImageSource("\uf096");
    /// <summary>
    /// Beats comes after FlaskOutline although it sorts earlier by name. Members are laid out in
    /// code-point order, 0xF096 then 0xF097, so a member's position shows where its glyph sits in
    /// the block, and its name does not.
    /// </summary>
    [System.ComponentModel.Description("f097")]
    public static FontImageSource Beats => CreateImageSource("\uf097");
    [System.ComponentModel.Description("f098")]
    public static FontImageSource Beer => CreateImageSource("\uf098");
    [System.ComponentModel.Description("f099")]
    public static FontImageSource Behance => CreateImageSource("\uf099");
    [System.ComponentModel.Description("f09a")]
    public static FontImageSource Bell => CreateImageSource("\uf09a");
    [System.ComponentModel.Description("f09b")]
    public static FontImageSource BellOff => CreateImageSource("\uf09b");
    [System.ComponentModel.Description("f09c")]
    public static FontImageSource BellOutline => CreateImageSource("\uf09c");
    [System.ComponentModel.Description("f09d")]
    public static FontImageSource BellPlus => CreateImageSource("\uf09d");
    [System.ComponentModel.Description("f09e")]
    public static FontImageSource BellRing => CreateImageSource("\uf09e");
    [System.ComponentModel.Description("f09f")]
    public static FontImageSource BellRingOutline => CreateImageSource("\uf09f");
    /// <summary>
    /// The low byte carries over here, from 0x9F to 0xA0. BellSleep is 0xF0A0 = 0xF09F + 1, so the
    /// sequence stays unbroken across the rollover.
    /// </summary>
    [System.ComponentModel.Description("f0a0")]
    public static FontImageSource BellSleep => CreateImageSource("\uf0a0");
    [System.ComponentModel.Description("f0a1")]
    public static FontImageSource Beta => CreateImageSource("\uf0a1");
    [System.ComponentModel.Description("f0a2")]
    public static FontImageSource Bible => CreateImageSource("\uf0a2");
    [System.ComponentModel.Description("f0a3")]
    public static FontImageSource Bike => CreateImageSource("\uf0a3");
    [System.ComponentModel.Description("f0a4")]
    public static FontImageSource Bing => CreateImageSource("\uf0a4");
    [System.ComponentModel.Description("f0a5")]
    public static FontImageSource Binoculars => CreateImageSource("\uf0a5");
    [System.ComponentModel.Description("f0a6")]
    public static FontImageSource Bio => CreateImageSource("\uf0a6");
    /// <summary>
    /// A FontImageSource draws the text in its Glyph property using the font named by FontFamily.
    /// The escape here only selects which character is drawn, and the font, size and colour are
    /// whatever CreateImageSource gives the source.
    /// </summary>
    [System.ComponentModel.Description("f0a7")]
    public static FontImageSource Biohazard => CreateImageSource("\uf0a7");
    [System.ComponentModel.Description("f0a8")]
    public static FontImageSource Bitbucket => CreateImageSource("\uf0a8");
    [System.ComponentModel.Description("f0a9")]
    public static FontImageSource BlackMesa => CreateImageSource("\uf0a9");
    [System.ComponentModel.Description("f0aa")]
    public static FontImageSource Blackberry => CreateImageSource("\uf0aa");
    [System.ComponentModel.Description("f0ab")]
    public static FontImageSource BlenderSoftware => CreateImageSource("\uf0ab");
    [System.ComponentModel.Description("f0ac")]
    public static FontImageSource Blinds => CreateImageSource("\uf0ac");
    [System.ComponentModel.Description("f0ad")]
    public static FontImageSource BlockHelper => CreateImageSource("\uf0ad");
    [System.ComponentModel.Description("f0ae")]
    public static FontImageSource Blogger => CreateImageSource("\uf0ae");
    /// <summary>
    /// Static properties like this can be referenced from XAML as {x:Static
    /// local:FontImages.Bluetooth}, where the local prefix maps to the NorreDor.HealthStewardApp
    /// namespace. The property's name is then the only link between the page and the glyph.
    /// </summary>
    [System.ComponentModel.Description("f0af")]
    public static FontImageSource Bluetooth => CreateImageSource("\uf0af");
    [System.ComponentModel.Description("f0b0")]
    public static FontImageSource BluetoothAudio => CreateImageSource("\uf0b0");
    [System.ComponentModel.Description("f0b1")]
    public static FontImageSource BluetoothConnect => CreateImageSource("\uf0b1");
    [System.ComponentModel.Description("f0b2")]
    public static FontImageSource BluetoothOff => CreateImageSource("\uf0b2");
    [System.ComponentModel.Description("f0b3")]
    public static FontImageSource BluetoothSettings => CreateImageSource("\uf0b3");
    [System.ComponentModel.Description("f0b4")]
    public static FontImageSource BluetoothTransfer => CreateImageSource("\uf0b4");
    [System.ComponentModel.Description("f0b5")]
    public static FontImageSource Blur => CreateImageSource("\uf0b5");
    [System.ComponentModel.Description("f0b6")]
    public static FontImageSource BlurLinear => CreateImageSource("\uf0b6");
    [System.ComponentModel.Description("f0b7")]
    public static FontImageSource BlurOff => CreateImageSource("\uf0b7");
    [System.ComponentModel.Description("f0b8")]
    public static FontImageSource BlurRadial => CreateImageSource("\uf0b8");
    [System.ComponentModel.Description("f0b9")]
    public static FontImageSource Bone => CreateImageSource("\uf0b9");
    /// <summary>
    /// The name and the code point are tied together only by this one property. Renaming it keeps
    /// the same glyph under a new name. Changing the escape keeps the name but draws a different
    /// character everywhere the property is used.
    /// </summary>
    [System.ComponentModel.Description("f0ba")]
    public static FontImageSource Book => CreateImageSource("\uf0ba");
    [System.ComponentModel.Description("f0bb")]
    public static FontImageSource BookMultiple => CreateImageSource("\uf0bb");
    [System.ComponentModel.Description("f0bc")]
    public static FontImageSource BookMultipleVariant => CreateImageSource("\uf0bc");
    [System.ComponentModel.Description("f0bd")]
    public static FontImageSource BookOpen => CreateImageSource("\uf0bd");
    [System.ComponentModel.Description("f0be")]
    public static FontImageSource BookOpenVariant => CreateImageSource("\uf0be");
    [System.ComponentModel.Description("f0bf")]
    public static FontImageSource BookVariant => CreateImageSource("\uf0bf");
    /// <summary>
    /// DescriptionAttribute only stores its text as metadata for reflection, readable through
    /// PropertyInfo.GetCustomAttribute&lt;DescriptionAttribute&gt;().Description. It has no effect
    /// on what the getter returns.
    /// </summary>
    [System.ComponentModel.Description("f0c0")]
    public static FontImageSource Bookmark => CreateImageSource("\uf0c0");
    [System.ComponentModel.Description("f0c1")]
    public static FontImageSource BookmarkCheck => CreateImageSource("\uf0c1");
    [System.ComponentModel.Description("f0c2")]
    public static FontImageSource BookmarkMusic => CreateImageSource("\uf0c2");
    [System.ComponentModel.Description("f0c3")]
    public static FontImageSource BookmarkOutline => CreateImageSource("\uf0c3");
    /// <summary>
    /// BookmarkPlusOutline (0xF0C4) comes before BookmarkPlus (0xF0C5), another place where
    /// code-point order, not alphabetical order, sets the sequence. Reordering members
    /// alphabetically would scatter the numbering and make gaps or repeats hard to spot.
    /// </summary>
    [System.ComponentModel.Description("f0c4")]
    public static FontImageSource BookmarkPlusOutline => CreateImageSource("\uf0c4");
    [System.ComponentModel.Description("f0c5")]
    public static FontImageSource BookmarkPlus => CreateImageSource("\uf0c5");
    [System.ComponentModel.Description("f0c6")]
    public static FontImageSource BookmarkRemove => CreateImageSource("\uf0c6");
    /// <summary>
    /// The twelve Border members occupy 0xF0C7 through 0xF0D2 in one unbroken run, from BorderAll
    /// to BorderVertical.
    /// </summary>
    [System.ComponentModel.Description("f0c7")]
    public static FontImageSource BorderAll => CreateImageSource("\uf0c7");
    [System.ComponentModel.Description("f0c8")]
    public static FontImageSource BorderBottom => CreateImageSource("\uf0c8");
    [System.ComponentModel.Description("f0c9")]
    public static FontImageSource BorderColor => CreateImageSource("\uf0c9");
    [System.ComponentModel.Description("f0ca")]
    public static FontImageSource BorderHorizontal => CreateImageSource("\uf0ca");
    [System.ComponentModel.Description("f0cb")]
    public static FontImageSource BorderInside => CreateImageSource("\uf0cb");
    [System.ComponentModel.Description("f0cc")]
    public static FontImageSource BorderLeft => CreateImageSource("\uf0cc");
    [System.ComponentModel.Description("f0cd")]
    public static FontImageSource BorderNone => CreateImageSource("\uf0cd");
    [System.ComponentModel.Description("f0ce")]
    public static FontImageSource BorderOutside => CreateImageSource("\uf0ce");
    [System.ComponentModel.Description("f0cf")]
    public static FontImageSource BorderRight => CreateImageSource("\uf0cf");
    [System.ComponentModel.Description("f0d0")]
    public static FontImageSource BorderStyle => CreateImageSource("\uf0d0");
    [System.ComponentModel.Description("f0d1")]
    public static FontImageSource BorderTop => CreateImageSource("\uf0d1");
    [System.ComponentModel.Description("f0d2")]
    public static FontImageSource BorderVertical => CreateImageSource("\uf0d2");
    [System.ComponentModel.Description("f0d3")]
    public static FontImageSource Bowling => CreateImageSource("\uf0d3");
    [System.ComponentModel.Description("f0d4")]
    public static FontImageSource Box => CreateImageSource("\uf0d4");
    [System.ComponentModel.Description("f0d5")]
    public static FontImageSource BoxCutter => CreateImageSource("\uf0d5");
    [System.ComponentModel.Description("f0d6")]
    public static FontImageSource Briefcase => CreateImageSource("\uf0d6");
    [System.ComponentModel.Description("f0d7")]
    public static FontImageSource BriefcaseCheck => CreateImageSource("\uf0d7");
    [System.ComponentModel.Description("f0d8")]
    public static FontImageSource BriefcaseDownload => CreateImageSource("\uf0d8");
    [System.ComponentModel.Description("f0d9")]
    public static FontImageSource BriefcaseUpload => CreateImageSource("\uf0d9");
    /// <summary>
    /// The digit in Brightness1 to Brightness7 belongs to the name and is not an offset to add
    /// directly. Brightness n maps to 0xF0D9 + n, so Brightness1 is 0xF0DA and Brightness7 is
    /// 0xF0E0, with BrightnessAuto following at 0xF0E1.
    /// </summary>
    [System.ComponentModel.Description("f0da")]
    public static FontImageSource Brightness1 => CreateImageSource("\uf0da");
    [System.ComponentModel.Description("f0db")]
    public static FontImageSource Brightness2 => CreateImageSource("\uf0db");
    [System.ComponentModel.Description("f0dc")]
    public static FontImageSource Brightness3 => CreateImageSource("\uf0dc");
    [System.ComponentModel.Description("f0dd")]
    public static FontImageSource Brightness4 => CreateImageSource("\uf0dd");
    [System.ComponentModel.Description("f0de")]
    public static FontImageSource Brightness5 => CreateImageSource("\uf0de");
    [System.ComponentModel.Description("f0df")]
    public static FontImageSource Brightness6 => CreateImageSource("\uf0df");
    [System.ComponentModel.Description("f0e0")]
    public static FontImageSource Brightness7 => CreateImageSource("\uf0e0");
    [System.ComponentModel.Description("f0e1")]
    public static FontImageSource BrightnessAuto => CreateImageSource("\uf0e1");
    [System.ComponentModel.Description("f0e2")]
    public static FontImageSource Broom => CreateImageSource("\uf0e2");
    [System.ComponentModel.Description("f0e3")]
    public static FontImageSource Brush => CreateImageSource("\uf0e3");
    [System.ComponentModel.Description("f0e4")]
    public static FontImageSource Bug => CreateImageSource("\uf0e4");
    [System.ComponentModel.Description("f0e5")]
    public static FontImageSource BulletinBoard => CreateImageSource("\uf0e5");
    [System.ComponentModel.Description("f0e6")]
    public static FontImageSource Bullhorn => CreateImageSource("\uf0e6");
    [System.ComponentModel.Description("f0e7")]
    public static FontImageSource Bus => CreateImageSource("\uf0e7");
    /// <summary>
    /// Cached is only an icon name. Like every other member here, its getter keeps no stored
    /// instance between reads.
    /// </summary>
    [System.ComponentModel.Description("f0e8")]
    public static FontImageSource Cached => CreateImageSource("\uf0e8");
    [System.ComponentModel.Description("f0e9")]
    public static FontImageSource Cake => CreateImageSource("\uf0e9");
    [System.ComponentModel.Description("f0ea")]
    public static FontImageSource CakeLayered => CreateImageSource("\uf0ea");
    [System.ComponentModel.Description("f0eb")]
    public static FontImageSource CakeVariant => CreateImageSource("\uf0eb");
    [System.ComponentModel.Description("f0ec")]
    public static FontImageSource Calculator => CreateImageSource("\uf0ec");
    /// <summary>
    /// Calendar and its nine variants fill ten consecutive code points, 0xF0ED through 0xF0F6,
    /// ending with CalendarToday.
    /// </summary>
    [System.ComponentModel.Description("f0ed")]
    public static FontImageSource Calendar => CreateImageSource("\uf0ed");
    [System.ComponentModel.Description("f0ee")]
    public static FontImageSource CalendarBlank => CreateImageSource("\uf0ee");
    [System.ComponentModel.Description("f0ef")]
    public static FontImageSource CalendarCheck => CreateImageSource("\uf0ef");
    [System.ComponentModel.Description("f0f0")]
    public static FontImageSource CalendarClock => CreateImageSource("\uf0f0");
    [System.ComponentModel.Description("f0f1")]
    public static FontImageSource CalendarMultiple => CreateImageSource("\uf0f1");
    [System.ComponentModel.Description("f0f2")]
    public static FontImageSource CalendarMultipleCheck => CreateImageSource("\uf0f2");
    [System.ComponentModel.Description("f0f3")]
    public static FontImageSource CalendarPlus => CreateImageSource("\uf0f3");
    [System.ComponentModel.Description("f0f4")]
    public static FontImageSource CalendarRemove => CreateImageSource("\uf0f4");
    [System.ComponentModel.Description("f0f5")]
    public static FontImageSource CalendarText => CreateImageSource("\uf0f5");
    [System.ComponentModel.Description("f0f6")]
    public static FontImageSource CalendarToday => CreateImageSource("\uf0f6");
    [System.ComponentModel.Description("f0f7")]
    public static FontImageSource CallMade => CreateImageSource("\uf0f7");
    [System.ComponentModel.Description("f0f8")]
    public static FontImageSource CallMerge => CreateImageSource("\uf0f8");
    [System.ComponentModel.Description("f0f9")]
    public static FontImageSource CallMissed => CreateImageSource("\uf0f9");
    [System.ComponentModel.Description("f0fa")]
    public static FontImageSource CallReceived => CreateImageSource("\uf0fa");
    [System.ComponentModel.Description("f0fb")]
    public static FontImageSource CallSplit => CreateImageSource("\uf0fb");
    [System.ComponentModel.Description("f0fc")]
    public static FontImageSource Camcorder => CreateImageSource("\uf0fc");
    [System.ComponentModel.Description("f0fd")]
    public static FontImageSource CamcorderBox => CreateImageSource("\uf0fd");
    [System.ComponentModel.Description("f0fe")]
    public static FontImageSource CamcorderBoxOff => CreateImageSource("\uf0fe");
    [System.ComponentModel.Description("f0ff")]
    public static FontImageSource CamcorderOff => CreateImageSource("\uf0ff");
    [System.ComponentModel.Description("f100")]
    public static FontImageSource Camera => CreateImageSource("\uf100");
    [System.ComponentModel.Description("f101")]
    public static FontImageSource CameraEnhance => CreateImageSource("\uf101");
    [System.ComponentModel.Description("f102")]
    public static FontImageSource CameraFront => CreateImageSource("\uf102");
    [System.ComponentModel.Description("f103")]
    public static FontImageSource CameraFrontVariant => CreateImageSource("\uf103");
    [System.ComponentModel.Description("f104")]
    public static FontImageSource CameraIris => CreateImageSource("\uf104");
    [System.ComponentModel.Description("f105")]
    public static FontImageSource CameraPartyMode => CreateImageSource("\uf105");
    [System.ComponentModel.Description("f106")]
    public static FontImageSource CameraRear => CreateImageSource("\uf106");
    [System.ComponentModel.Description("f107")]
    public static FontImageSource CameraRearVariant => CreateImageSource("\uf107");
    [System.ComponentModel.Description("f108")]
    public static FontImageSource CameraSwitch => CreateImageSource("\uf108");
    [System.ComponentModel.Description("f109")]
    public static FontImageSource CameraTimer => CreateImageSource("\uf109");
    [System.ComponentModel.Description("f10a")]
    public static FontImageSource Candycane => CreateImageSource("\uf10a");
    [System.ComponentModel.Description("f10b")]
    public static FontImageSource Car => CreateImageSource("\uf10b");
    [System.ComponentModel.Description("f10c")]
    public static FontImageSource CarBattery => CreateImageSource("\uf10c");
    [System.ComponentModel.Description("f10d")]
    public static FontImageSource CarConnected => CreateImageSource("\uf10d");
    [System.ComponentModel.Description("f10e")]
    public static FontImageSource CarWash => CreateImageSource("\uf10e");
    [System.ComponentModel.Description("f10f")]
    public static FontImageSource Carrot => CreateImageSource("\uf10f");
    [System.ComponentModel.Description("f110")]
    public static FontImageSource Cart => CreateImageSource("\uf110");
    [System.ComponentModel.Description("f111")]
    public static FontImageSource CartOutline => CreateImageSource("\uf111");
    [System.ComponentModel.Description("f112")]
    public static FontImageSource CartPlus => CreateImageSource("\uf112");
    [System.ComponentModel.Description("f113")]
    public static FontImageSource CaseSensitiveAlt => CreateImageSource("\uf113");
    [System.ComponentModel.Description("f114")]
    public static FontImageSource Cash => CreateImageSource("\uf114");
    /// <summary>
    /// Names like Cash100 and Brightness1 end in digits because C# identifiers may contain digits
    /// but may not begin with one. That is why the numeric part is kept after the letters.
    /// </summary>
    [System.ComponentModel.Description("f115")]
    public static FontImageSource Cash100 => CreateImageSource("\uf115");
    [System.ComponentModel.Description("f116")]
    public static FontImageSource CashMultiple => CreateImageSource("\uf116");
    [System.ComponentModel.Description("f117")]
    public static FontImageSource CashUsd => CreateImageSource("\uf117");
    [System.ComponentModel.Description("f118")]
    public static FontImageSource Cast => CreateImageSource("\uf118");
    [System.ComponentModel.Description("f119")]
    public static FontImageSource CastConnected => CreateImageSource("\uf119");
    [System.ComponentModel.Description("f11a")]
    public static FontImageSource Castle => CreateImageSource("\uf11a");
    [System.ComponentModel.Description("f11b")]
    public static FontImageSource Cat => CreateImageSource("\uf11b");
    /// <summary>
    /// The eight Cellphone members run from 0xF11C to 0xF123, from Cellphone through
    /// CellphoneSettings.
    /// </summary>
    [System.ComponentModel.Description("f11c")]
    public static FontImageSource Cellphone => CreateImageSource("\uf11c");
    [System.ComponentModel.Description("f11d")]
    public static FontImageSource CellphoneAndroid => CreateImageSource("\uf11d");
    [System.ComponentModel.Description("f11e")]
    public static FontImageSource CellphoneBasic => CreateImageSource("\uf11e");
    [System.ComponentModel.Description("f11f")]
    public static FontImageSource CellphoneDock => CreateImageSource("\uf11f");
    [System.ComponentModel.Description("f120")]
    public static FontImageSource CellphoneIphone => CreateImageSource("\uf120");
    [System.ComponentModel.Description("f121")]
    public static FontImageSource CellphoneLink => CreateImageSource("\uf121");
    [System.ComponentModel.Description("f122")]
    public static FontImageSource CellphoneLinkOff => CreateImageSource("\uf122");
    [System.ComponentModel.Description("f123")]
    public static FontImageSource CellphoneSettings => CreateImageSource("\uf123");
    [System.ComponentModel.Description("f124")]
    public static FontImageSource Certificate => CreateImageSource("\uf124");
    [System.ComponentModel.Description("f125")]
    public static FontImageSource ChairSchool => CreateImageSource("\uf125");
    [System.ComponentModel.Description("f126")]
    public static FontImageSource ChartArc => CreateImageSource("\uf126");
    [System.ComponentModel.Description("f127")]
    public static FontImageSource ChartAreaspline => CreateImageSource("\uf127");
    [System.ComponentModel.Description("f128")]
    public static FontImageSource ChartBar => CreateImageSource("\uf128");
    [System.ComponentModel.Description("f129")]
    public static FontImageSource ChartHistogram => CreateImageSource("\uf129");
    [System.ComponentModel.Description("f12a")]
    public static FontImageSource ChartLine => CreateImageSource("\uf12a");
    [System.ComponentModel.Description("f12b")]
    public static FontImageSource ChartPie => CreateImageSource("\uf12b");
    [System.ComponentModel.Description("f12c")]
    public static FontImageSource Check => CreateImageSource("\uf12c");
    [System.ComponentModel.Description("f12d")]
    public static FontImageSource CheckAll => CreateImageSource("\uf12d");
    /// <summary>
    /// The twelve Checkbox members follow Check and CheckAll without a gap. They run from
    /// CheckboxBlank at 0xF12E to CheckboxMultipleMarkedOutline at 0xF139.
    /// </summary>
    [System.ComponentModel.Description("f12e")]
    public static FontImageSource CheckboxBlank => CreateImageSource("\uf12e");
    [System.ComponentModel.Description("f12f")]
    public static FontImageSource CheckboxBlankCircle => CreateImageSource("\uf12f");
    [System.ComponentModel.Description("f130")]
    public static FontImageSource CheckboxBlankCircleOutline => CreateImageSource("\uf130");
    [System.ComponentModel.Description("f131")]
    public static FontImageSource CheckboxBlankOutline => CreateImageSource("\uf131");
    [System.ComponentModel.Description("f132")]
    public static FontImageSource CheckboxMarked => CreateImageSource("\uf132");
    [System.ComponentModel.Description("f133")]
    public static FontImageSource CheckboxMarkedCircle => CreateImageSource("\uf133");
    [System.ComponentModel.Description("f134")]
    public static FontImageSource CheckboxMarkedCircleOutline => CreateImageSource("\uf134");
    [System.ComponentModel.Description("f135")]
    public static FontImageSource CheckboxMarkedOutline => CreateImageSource("\uf135");
    [System.ComponentModel.Description("f136")]
    public static FontImageSource CheckboxMultipleBlank => CreateImageSource("\uf136");
    [System.ComponentModel.Description("f137")]
    public static FontImageSource CheckboxMultipleBlankOutline => CreateImageSource("\uf137");
    [System.ComponentModel.Description("f138")]
    public static FontImageSource CheckboxMultipleMarked => CreateImageSource("\uf138");
    [System.ComponentModel.Description("f139")]
    public static FontImageSource CheckboxMultipleMarkedOutline => CreateImageSource("\uf139");
    [System.ComponentModel.Description("f13a")]
    public static FontImageSource Checkerboard => CreateImageSource("\uf13a");
    [System.ComponentModel.Description("f13b")]
    public static FontImageSource ChemicalWeapon => CreateImageSource("\uf13b");
    /// <summary>
    /// The eight chevron glyphs run from 0xF13C to 0xF143. The four Double variants come first and
    /// the single ones after them, each group ordered Down, Left, Right, Up.
    /// </summary>
    [System.ComponentModel.Description("f13c")]
    public static FontImageSource ChevronDoubleDown => CreateImageSource("\uf13c");
    [System.ComponentModel.Description("f13d")]
    public static FontImageSource ChevronDoubleLeft => CreateImageSource("\uf13d");
    [System.ComponentModel.Description("f13e")]
    public static FontImageSource ChevronDoubleRight => CreateImageSource("\uf13e");
    [System.ComponentModel.Description("f13f")]
    public static FontImageSource ChevronDoubleUp => CreateImageSource("\uf13f");
    [System.ComponentModel.Description("f140")]
    public static FontImageSource ChevronDown => CreateImageSource("\uf140");
    [System.ComponentModel.Description("f141")]
    public static FontImageSource ChevronLeft => CreateImageSource("\uf141");
    [System.ComponentModel.Description("f142")]
    public static FontImageSource ChevronRight => CreateImageSource("\uf142");
    [System.ComponentModel.Description("f143")]
    public static FontImageSource ChevronUp => CreateImageSource("\uf143");
}
