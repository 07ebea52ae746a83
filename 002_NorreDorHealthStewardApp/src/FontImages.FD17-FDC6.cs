/*
 * Exposes 176 icon glyphs as public static FontImageSource properties on the partial FontImages
 * class, one property per line from Tortoise to PencilOffOutline. Each getter passes a
 * one-character string literal to CreateImageSource, a static member of the same class, and
 * returns its result. Nothing is stored in this file, so every read of a property makes a fresh
 * call. Each property also carries a DescriptionAttribute string, readable by reflection, that
 * rises by one hex step per line from fd17 to fdc6. No call order is required, and any property
 * can be read on its own at any time.
 */
using System.ComponentModel;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp
{
    public static partial class FontImages
    {
        /// <summary>
        /// The same pattern holds for every entry below. The attribute and the getter are
        /// independent: editing a Description value never changes which glyph the getter returns,
        /// and replacing the literal never updates the Description, so the two must be edited
        /// together to stay paired. The getter has a block body and no backing field, so Tortoise
        /// is evaluated anew on each access. For example, two bindings to FontImages.Tortoise make
        /// two CreateImageSource calls.
        /// </summary>
        [Description("fd17")] public static FontImageSource Tortoise { get { return CreateImageSource("ﴗ"); } }
        [Description("fd18")] public static FontImageSource TransitConnection { get { return CreateImageSource("ﴘ"); } }
        [Description("fd19")] public static FontImageSource TransitConnectionVariant { get { return CreateImageSource("ﴙ"); } }
        [Description("fd1a")] public static FontImageSource TransmissionTower { get { return CreateImageSource("ﴚ"); } }
        [Description("fd1b")] public static FontImageSource WeightGram { get { return CreateImageSource("ﴛ"); } }
        [Description("fd1c")] public static FontImageSource YoutubeSubscription { get { return CreateImageSource("ﴜ"); } }
        [Description("fd1d")] public static FontImageSource Zigbee { get { return CreateImageSource("ﴝ"); } }
        /// <summary>
        /// Property names are not alphabetical across the file. They run from Tortoise through
        /// Zigbee, then restart at Adchoices here and climb again up to WiperWash, so searching by
        /// name is more reliable than scanning. The Description values, not the names, carry the
        /// order, continuing from fd1d to fd1e across this break.
        /// </summary>
        [Description("fd1e")] public static FontImageSource Adchoices { get { return CreateImageSource("ﴞ"); } }
        [Description("fd1f")] public static FontImageSource AirFilter { get { return CreateImageSource("ﴟ"); } }
        [Description("fd20")] public static FontImageSource AirPurifier { get { return CreateImageSource("ﴠ"); } }
        [Description("fd21")] public static FontImageSource AndroidMessages { get { return CreateImageSource("ﴡ"); } }
        [Description("fd22")] public static FontImageSource AppsBox { get { return CreateImageSource("ﴢ"); } }
        [Description("fd23")] public static FontImageSource Atm { get { return CreateImageSource("ﴣ"); } }
        /// <summary>
        /// The Axis family runs contiguously from fd24 to fd34. It starts with the plain Axis
        /// forms, then goes through X, XY, Y and Z, and within each axis lists arrows before
        /// rotations. Inserting a new Axis variant mid-group would require renumbering every
        /// following Description to keep the one-step rise.
        /// </summary>
        [Description("fd24")] public static FontImageSource Axis { get { return CreateImageSource("ﴤ"); } }
        [Description("fd25")] public static FontImageSource AxisArrow { get { return CreateImageSource("ﴥ"); } }
        [Description("fd26")] public static FontImageSource AxisArrowLock { get { return CreateImageSource("ﴦ"); } }
        [Description("fd27")] public static FontImageSource AxisLock { get { return CreateImageSource("ﴧ"); } }
        [Description("fd28")] public static FontImageSource AxisXArrow { get { return CreateImageSource("ﴨ"); } }
        [Description("fd29")] public static FontImageSource AxisXArrowLock { get { return CreateImageSource("ﴩ"); } }
        [Description("fd2a")] public static FontImageSource AxisXRotateClockwise { get { return CreateImageSource("ﴪ"); } }
        [Description("fd2b")] public static FontImageSource AxisXRotateCounterclockwise { get { return CreateImageSource("ﴫ"); } }
        [Description("fd2c")] public static FontImageSource AxisXYArrowLock { get { return CreateImageSource("ﴬ"); } }
        [Description("fd2d")] public static FontImageSource AxisYArrow { get { return CreateImageSource("ﴭ"); } }
        [Description("fd2e")] public static FontImageSource AxisYArrowLock { get { return CreateImageSource("ﴮ"); } }
        [Description("fd2f")] public static FontImageSource AxisYRotateClockwise { get { return CreateImageSource("ﴯ"); } }
        [Description("fd30")] public static FontImageSource AxisYRotateCounterclockwise { get { return CreateImageSource("ﴰ"); } }
        [Description("fd31")] public static FontImageSource AxisZArrow { get { return CreateImageSource("ﴱ"); } }
        [Description("fd32")] public static FontImageSource AxisZArrowLock { get { return CreateImageSource("ﴲ"); } }
        [Description("fd33")] public static FontImageSource AxisZRotateClockwise { get { return CreateImageSource("ﴳ"); } }
        [Description("fd34")] public static FontImageSource AxisZRotateCounterclockwise { get { return CreateImageSource("ﴴ"); } }
        [Description("fd35")] public static FontImageSource BellAlert { get { return CreateImageSource("ﴵ"); } }
        [Description("fd36")] public static FontImageSource BellCircle { get { return CreateImageSource("ﴶ"); } }
        [Description("fd37")] public static FontImageSource BellCircleOutline { get { return CreateImageSource("ﴷ"); } }
        [Description("fd38")] public static FontImageSource CalendarMinus { get { return CreateImageSource("ﴸ"); } }
        [Description("fd39")] public static FontImageSource CameraOutline { get { return CreateImageSource("ﴹ"); } }
        [Description("fd3a")] public static FontImageSource CarBrakeHold { get { return CreateImageSource("ﴺ"); } }
        [Description("fd3b")] public static FontImageSource CarBrakeParking { get { return CreateImageSource("ﴻ"); } }
        [Description("fd3c")] public static FontImageSource CarCruiseControl { get { return CreateImageSource("ﴼ"); } }
        [Description("fd3d")] public static FontImageSource CarDefrostFront { get { return CreateImageSource("ﴽ"); } }
        [Description("fd3e")] public static FontImageSource CarDefrostRear { get { return CreateImageSource("﴾"); } }
        [Description("fd3f")] public static FontImageSource CarParkingLights { get { return CreateImageSource("﴿"); } }
        [Description("fd40")] public static FontImageSource CarTractionControl { get { return CreateImageSource("﵀"); } }
        [Description("fd41")] public static FontImageSource CarryOnBagCheck { get { return CreateImageSource("﵁"); } }
        [Description("fd42")] public static FontImageSource CartArrowDown { get { return CreateImageSource("﵂"); } }
        [Description("fd43")] public static FontImageSource CartArrowUp { get { return CreateImageSource("﵃"); } }
        [Description("fd44")] public static FontImageSource CartMinus { get { return CreateImageSource("﵄"); } }
        [Description("fd45")] public static FontImageSource CartRemove { get { return CreateImageSource("﵅"); } }
        [Description("fd46")] public static FontImageSource ContactlessPayment { get { return CreateImageSource("﵆"); } }
        [Description("fd47")] public static FontImageSource CreativeCommons { get { return CreateImageSource("﵇"); } }
        [Description("fd48")] public static FontImageSource CreditCardWireless { get { return CreateImageSource("﵈"); } }
        [Description("fd49")] public static FontImageSource Cricket { get { return CreateImageSource("﵉"); } }
        [Description("fd4a")] public static FontImageSource DevTo { get { return CreateImageSource("﵊"); } }
        [Description("fd4b")] public static FontImageSource DomainOff { get { return CreateImageSource("﵋"); } }
        [Description("fd4c")] public static FontImageSource FaceAgent { get { return CreateImageSource("﵌"); } }
        /// <summary>
        /// Digits in names such as FastForward10 and Rewind30 are part of the identifier as
        /// written. A C# identifier may end in digits but cannot start with one, so every numbered
        /// entry keeps a word prefix.
        /// </summary>
        [Description("fd4d")] public static FontImageSource FastForward10 { get { return CreateImageSource("﵍"); } }
        [Description("fd4e")] public static FontImageSource Flare { get { return CreateImageSource("﵎"); } }
        [Description("fd4f")] public static FontImageSource FormatTextRotationDown { get { return CreateImageSource("﵏"); } }
        [Description("fd50")] public static FontImageSource FormatTextRotationNone { get { return CreateImageSource("ﵐ"); } }
        [Description("fd51")] public static FontImageSource Forwardburger { get { return CreateImageSource("ﵑ"); } }
        [Description("fd52")] public static FontImageSource GestureSwipe { get { return CreateImageSource("ﵒ"); } }
        [Description("fd53")] public static FontImageSource GestureTapHold { get { return CreateImageSource("ﵓ"); } }
        [Description("fd54")] public static FontImageSource Gif { get { return CreateImageSource("ﵔ"); } }
        [Description("fd55")] public static FontImageSource GoKart { get { return CreateImageSource("ﵕ"); } }
        [Description("fd56")] public static FontImageSource GoKartTrack { get { return CreateImageSource("ﵖ"); } }
        [Description("fd57")] public static FontImageSource Goodreads { get { return CreateImageSource("ﵗ"); } }
        [Description("fd58")] public static FontImageSource Grain { get { return CreateImageSource("ﵘ"); } }
        [Description("fd59")] public static FontImageSource Hdr { get { return CreateImageSource("ﵙ"); } }
        [Description("fd5a")] public static FontImageSource HdrOff { get { return CreateImageSource("ﵚ"); } }
        [Description("fd5b")] public static FontImageSource Hiking { get { return CreateImageSource("ﵛ"); } }
        /// <summary>
        /// HomeFloor1, HomeFloor2 and HomeFloor3 sit here next to the lettered floors A, B, G and
        /// L. HomeFloor0 and HomeFloorNegative1 appear much later, at fdae and fdaf. Anyone
        /// collecting every floor icon by name must look in both places.
        /// </summary>
        [Description("fd5c")] public static FontImageSource HomeFloor1 { get { return CreateImageSource("ﵜ"); } }
        [Description("fd5d")] public static FontImageSource HomeFloor2 { get { return CreateImageSource("ﵝ"); } }
        [Description("fd5e")] public static FontImageSource HomeFloor3 { get { return CreateImageSource("ﵞ"); } }
        [Description("fd5f")] public static FontImageSource HomeFloorA { get { return CreateImageSource("ﵟ"); } }
        [Description("fd60")] public static FontImageSource HomeFloorB { get { return CreateImageSource("ﵠ"); } }
        [Description("fd61")] public static FontImageSource HomeFloorG { get { return CreateImageSource("ﵡ"); } }
        [Description("fd62")] public static FontImageSource HomeFloorL { get { return CreateImageSource("ﵢ"); } }
        [Description("fd63")] public static FontImageSource Kabaddi { get { return CreateImageSource("ﵣ"); } }
        [Description("fd64")] public static FontImageSource MailboxOpen { get { return CreateImageSource("ﵤ"); } }
        [Description("fd65")] public static FontImageSource MailboxOpenOutline { get { return CreateImageSource("ﵥ"); } }
        [Description("fd66")] public static FontImageSource MailboxOpenUp { get { return CreateImageSource("ﵦ"); } }
        [Description("fd67")] public static FontImageSource MailboxOpenUpOutline { get { return CreateImageSource("ﵧ"); } }
        [Description("fd68")] public static FontImageSource MailboxOutline { get { return CreateImageSource("ﵨ"); } }
        [Description("fd69")] public static FontImageSource MailboxUp { get { return CreateImageSource("ﵩ"); } }
        [Description("fd6a")] public static FontImageSource MailboxUpOutline { get { return CreateImageSource("ﵪ"); } }
        [Description("fd6b")] public static FontImageSource MixedMartialArts { get { return CreateImageSource("ﵫ"); } }
        [Description("fd6c")] public static FontImageSource MonitorOff { get { return CreateImageSource("ﵬ"); } }
        [Description("fd6d")] public static FontImageSource MotionSensor { get { return CreateImageSource("ﵭ"); } }
        [Description("fd6e")] public static FontImageSource PointOfSale { get { return CreateImageSource("ﵮ"); } }
        [Description("fd6f")] public static FontImageSource RacingHelmet { get { return CreateImageSource("ﵯ"); } }
        [Description("fd70")] public static FontImageSource Racquetball { get { return CreateImageSource("ﵰ"); } }
        [Description("fd71")] public static FontImageSource RestartOff { get { return CreateImageSource("ﵱ"); } }
        [Description("fd72")] public static FontImageSource Rewind30 { get { return CreateImageSource("ﵲ"); } }
        [Description("fd73")] public static FontImageSource RoomServiceOutline { get { return CreateImageSource("ﵳ"); } }
        [Description("fd74")] public static FontImageSource RotateOrbit { get { return CreateImageSource("ﵴ"); } }
        [Description("fd75")] public static FontImageSource Rugby { get { return CreateImageSource("ﵵ"); } }
        [Description("fd76")] public static FontImageSource ShieldSearch { get { return CreateImageSource("ﵶ"); } }
        [Description("fd77")] public static FontImageSource SolarPanel { get { return CreateImageSource("ﵷ"); } }
        [Description("fd78")] public static FontImageSource SolarPanelLarge { get { return CreateImageSource("ﵸ"); } }
        [Description("fd79")] public static FontImageSource SubwayAlertVariant { get { return CreateImageSource("ﵹ"); } }
        [Description("fd7a")] public static FontImageSource Tea { get { return CreateImageSource("ﵺ"); } }
        [Description("fd7b")] public static FontImageSource TeaOutline { get { return CreateImageSource("ﵻ"); } }
        [Description("fd7c")] public static FontImageSource Tennis { get { return CreateImageSource("ﵼ"); } }
        [Description("fd7d")] public static FontImageSource TransferDown { get { return CreateImageSource("ﵽ"); } }
        [Description("fd7e")] public static FontImageSource TransferLeft { get { return CreateImageSource("ﵾ"); } }
        [Description("fd7f")] public static FontImageSource TransferUp { get { return CreateImageSource("ﵿ"); } }
        /// <summary>
        /// The Description values cross from fd7f to fd80 here with no special handling. They are
        /// plain strings that nothing in this file parses or compares, so the carry in the hex
        /// digits has no effect on behavior.
        /// </summary>
        [Description("fd80")] public static FontImageSource TrophyBroken { get { return CreateImageSource("ﶀ"); } }
        [Description("fd81")] public static FontImageSource WindTurbine { get { return CreateImageSource("ﶁ"); } }
        [Description("fd82")] public static FontImageSource WiperWash { get { return CreateImageSource("ﶂ"); } }
        /// <summary>
        /// This is the second restart of the name order: AccountBadge follows WiperWash, and from
        /// here names climb alphabetically to PencilOffOutline. The Description values keep rising
        /// without a gap, going from fd82 to fd83 across this break.
        /// </summary>
        [Description("fd83")] public static FontImageSource AccountBadge { get { return CreateImageSource("ﶃ"); } }
        [Description("fd84")] public static FontImageSource AccountBadgeAlert { get { return CreateImageSource("ﶄ"); } }
        [Description("fd85")] public static FontImageSource AccountBadgeAlertOutline { get { return CreateImageSource("ﶅ"); } }
        [Description("fd86")] public static FontImageSource AccountBadgeOutline { get { return CreateImageSource("ﶆ"); } }
        [Description("fd87")] public static FontImageSource AccountCardDetailsOutline { get { return CreateImageSource("ﶇ"); } }
        [Description("fd88")] public static FontImageSource AirHorn { get { return CreateImageSource("ﶈ"); } }
        [Description("fd89")] public static FontImageSource ApplicationExport { get { return CreateImageSource("ﶉ"); } }
        [Description("fd8a")] public static FontImageSource ApplicationImport { get { return CreateImageSource("ﶊ"); } }
        [Description("fd8b")] public static FontImageSource Bandage { get { return CreateImageSource("ﶋ"); } }
        [Description("fd8c")] public static FontImageSource BankMinus { get { return CreateImageSource("ﶌ"); } }
        [Description("fd8d")] public static FontImageSource BankPlus { get { return CreateImageSource("ﶍ"); } }
        [Description("fd8e")] public static FontImageSource BankRemove { get { return CreateImageSource("ﶎ"); } }
        [Description("fd8f")] public static FontImageSource Bolt { get { return CreateImageSource("ﶏ"); } }
        [Description("fd90")] public static FontImageSource Bugle { get { return CreateImageSource("﶐"); } }
        [Description("fd91")] public static FontImageSource Cactus { get { return CreateImageSource("﶑"); } }
        [Description("fd92")] public static FontImageSource CameraWireless { get { return CreateImageSource("ﶒ"); } }
        [Description("fd93")] public static FontImageSource CameraWirelessOutline { get { return CreateImageSource("ﶓ"); } }
        [Description("fd94")] public static FontImageSource CashMarker { get { return CreateImageSource("ﶔ"); } }
        [Description("fd95")] public static FontImageSource ChevronTripleDown { get { return CreateImageSource("ﶕ"); } }
        [Description("fd96")] public static FontImageSource ChevronTripleLeft { get { return CreateImageSource("ﶖ"); } }
        [Description("fd97")] public static FontImageSource ChevronTripleRight { get { return CreateImageSource("ﶗ"); } }
        [Description("fd98")] public static FontImageSource ChevronTripleUp { get { return CreateImageSource("ﶘ"); } }
        [Description("fd99")] public static FontImageSource ClosedCaptionOutline { get { return CreateImageSource("ﶙ"); } }
        [Description("fd9a")] public static FontImageSource CreditCardMarker { get { return CreateImageSource("ﶚ"); } }
        /// <summary>
        /// A name can be paired with its code at runtime through reflection. For example,
        /// typeof(FontImages).GetProperty("DivingFlippers").GetCustomAttribute&lt;DescriptionAttribute&gt;().Description
        /// yields "fd9b". The glyph itself is reachable only by calling the getter, because the
        /// attribute holds no reference to it.
        /// </summary>
        [Description("fd9b")] public static FontImageSource DivingFlippers { get { return CreateImageSource("ﶛ"); } }
        [Description("fd9c")] public static FontImageSource DivingHelmet { get { return CreateImageSource("ﶜ"); } }
        [Description("fd9d")] public static FontImageSource DivingScuba { get { return CreateImageSource("ﶝ"); } }
        [Description("fd9e")] public static FontImageSource DivingScubaFlag { get { return CreateImageSource("ﶞ"); } }
        [Description("fd9f")] public static FontImageSource DivingScubaTank { get { return CreateImageSource("ﶟ"); } }
        [Description("fda0")] public static FontImageSource DivingScubaTankMultiple { get { return CreateImageSource("ﶠ"); } }
        [Description("fda1")] public static FontImageSource DivingSnorkel { get { return CreateImageSource("ﶡ"); } }
        [Description("fda2")] public static FontImageSource FileCancel { get { return CreateImageSource("ﶢ"); } }
        [Description("fda3")] public static FontImageSource FileCancelOutline { get { return CreateImageSource("ﶣ"); } }
        [Description("fda4")] public static FontImageSource FileDocumentEdit { get { return CreateImageSource("ﶤ"); } }
        [Description("fda5")] public static FontImageSource FileDocumentEditOutline { get { return CreateImageSource("ﶥ"); } }
        [Description("fda6")] public static FontImageSource FileEye { get { return CreateImageSource("ﶦ"); } }
        [Description("fda7")] public static FontImageSource FileEyeOutline { get { return CreateImageSource("ﶧ"); } }
        [Description("fda8")] public static FontImageSource FolderAlert { get { return CreateImageSource("ﶨ"); } }
        [Description("fda9")] public static FontImageSource FolderAlertOutline { get { return CreateImageSource("ﶩ"); } }
        [Description("fdaa")] public static FontImageSource FolderEditOutline { get { return CreateImageSource("ﶪ"); } }
        [Description("fdab")] public static FontImageSource FolderOpenOutline { get { return CreateImageSource("ﶫ"); } }
        [Description("fdac")] public static FontImageSource FormatListBulletedSquare { get { return CreateImageSource("ﶬ"); } }
        [Description("fdad")] public static FontImageSource GantryCrane { get { return CreateImageSource("ﶭ"); } }
        /// <summary>
        /// Negative1 spells out the sign because a minus character is not allowed in a C#
        /// identifier. These two entries belong by name with the HomeFloor1 to HomeFloorL group
        /// above. Moving them there would break the rising sequence of Description values unless
        /// their attribute values were renumbered along with every entry in between.
        /// </summary>
        [Description("fdae")] public static FontImageSource HomeFloor0 { get { return CreateImageSource("ﶮ"); } }
        [Description("fdaf")] public static FontImageSource HomeFloorNegative1 { get { return CreateImageSource("ﶯ"); } }
        [Description("fdb0")] public static FontImageSource HomeGroup { get { return CreateImageSource("ﶰ"); } }
        [Description("fdb1")] public static FontImageSource Jabber { get { return CreateImageSource("ﶱ"); } }
        [Description("fdb2")] public static FontImageSource KeyOutline { get { return CreateImageSource("ﶲ"); } }
        [Description("fdb3")] public static FontImageSource Leak { get { return CreateImageSource("ﶳ"); } }
        [Description("fdb4")] public static FontImageSource LeakOff { get { return CreateImageSource("ﶴ"); } }
        [Description("fdb5")] public static FontImageSource MarkerCancel { get { return CreateImageSource("ﶵ"); } }
        [Description("fdb6")] public static FontImageSource Mine { get { return CreateImageSource("ﶶ"); } }
        [Description("fdb7")] public static FontImageSource MonitorLock { get { return CreateImageSource("ﶷ"); } }
        [Description("fdb8")] public static FontImageSource MonitorStar { get { return CreateImageSource("ﶸ"); } }
        [Description("fdb9")] public static FontImageSource MovieOutline { get { return CreateImageSource("ﶹ"); } }
        [Description("fdba")] public static FontImageSource MusicNotePlus { get { return CreateImageSource("ﶺ"); } }
        [Description("fdbb")] public static FontImageSource Nail { get { return CreateImageSource("ﶻ"); } }
        [Description("fdbc")] public static FontImageSource Ocarina { get { return CreateImageSource("ﶼ"); } }
        [Description("fdbd")] public static FontImageSource PassportBiometric { get { return CreateImageSource("ﶽ"); } }
        [Description("fdbe")] public static FontImageSource PenLock { get { return CreateImageSource("ﶾ"); } }
        [Description("fdbf")] public static FontImageSource PenMinus { get { return CreateImageSource("ﶿ"); } }
        [Description("fdc0")] public static FontImageSource PenOff { get { return CreateImageSource("ﷀ"); } }
        [Description("fdc1")] public static FontImageSource PenPlus { get { return CreateImageSource("ﷁ"); } }
        [Description("fdc2")] public static FontImageSource PenRemove { get { return CreateImageSource("ﷂ"); } }
        [Description("fdc3")] public static FontImageSource PencilLockOutline { get { return CreateImageSource("ﷃ"); } }
        [Description("fdc4")] public static FontImageSource PencilMinus { get { return CreateImageSource("ﷄ"); } }
        [Description("fdc5")] public static FontImageSource PencilMinusOutline { get { return CreateImageSource("ﷅ"); } }
        /// <summary>
        /// This is the last entry of this part. Its fdc6 and the first entry's fd17 are the two
        /// ends of the range in the file's name, so a new entry appended with fdc7 would lie
        /// outside that named range. Between the two ends the values cover 0xfdc6 - 0xfd17 + 1 =
        /// 176 codes, which matches the 176 properties. That confirms the Description values in
        /// this part have no gaps or repeats.
        /// </summary>
        [Description("fdc6")] public static FontImageSource PencilOffOutline { get { return CreateImageSource("ﷆ"); } }
    }
}
