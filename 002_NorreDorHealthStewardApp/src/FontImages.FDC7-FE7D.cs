/*
 * Supplies named icon images for Xamarin.Forms views. Each static property pairs a one-character
 * glyph string with a Description attribute holding a lowercase hex text, and hands the glyph to
 * CreateImageSource. CreateImageSource builds a black FontImageSource whose font family depends on
 * the platform the app is running on. Because the properties are expression-bodied, every read
 * runs CreateImageSource again and yields a fresh object, so callers share no state. Copy builds a
 * new FontImageSource from an existing one, carrying over its glyph, font family and colour.
 */
using System.ComponentModel;
using System.Data.SqlTypes;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp
{
	public static partial class FontImages
	{
		/// <summary>
		/// Every property follows this form: a getter with no backing field. Reading PencilPlus
		/// twice therefore gives two distinct FontImageSource objects, and changing Color or Size
		/// on one leaves the other and all later reads untouched. The Description string is
		/// attribute metadata reachable through reflection via System.ComponentModel.
		/// CreateImageSource never looks at it, so the glyph literal alone decides what is drawn.
		/// </summary>
		[Description("fdc7")]
		public static FontImageSource PencilPlus => CreateImageSource("ﷇ");

		[Description("fdc8")]
		public static FontImageSource PencilPlusOutline => CreateImageSource("﷈");

		[Description("fdc9")]
		public static FontImageSource PencilRemove => CreateImageSource("﷉");

		[Description("fdca")]
		public static FontImageSource PencilRemoveOutline => CreateImageSource("﷊");

		[Description("fdcb")]
		public static FontImageSource PhoneOff => CreateImageSource("﷋");

		[Description("fdcc")]
		public static FontImageSource PhoneOutline => CreateImageSource("﷌");

		[Description("fdcd")]
		public static FontImageSource PiHole => CreateImageSource("﷍");

		[Description("fdce")]
		public static FontImageSource PlaylistStar => CreateImageSource("﷎");

		[Description("fdcf")]
		public static FontImageSource ScrewFlatTop => CreateImageSource("﷏");

		/// <summary>
		/// The Description values jump here from fdcf to fdf0, with no property declared for the
		/// values in between. The list still rises in order of its Description text, so placing a
		/// new entry by that text keeps the order intact.
		/// </summary>
		[Description("fdf0")]
		public static FontImageSource AccountBadgeHorizontal => CreateImageSource("ﷰ");

		[Description("fdf1")]
		public static FontImageSource AccountBadgeHorizontalOutline => CreateImageSource("ﷱ");

		[Description("fdf2")]
		public static FontImageSource Aws => CreateImageSource("ﷲ");

		[Description("fdf3")]
		public static FontImageSource BagPersonal => CreateImageSource("ﷳ");

		[Description("fdf4")]
		public static FontImageSource BagPersonalOff => CreateImageSource("ﷴ");

		[Description("fdf5")]
		public static FontImageSource BagPersonalOffOutline => CreateImageSource("ﷵ");

		[Description("fdf6")]
		public static FontImageSource BagPersonalOutline => CreateImageSource("ﷶ");

		[Description("fdf7")]
		public static FontImageSource Biathlon => CreateImageSource("ﷷ");

		[Description("fdf8")]
		public static FontImageSource BookmarkMultiple => CreateImageSource("ﷸ");

		[Description("fdf9")]
		public static FontImageSource BookmarkMultipleOutline => CreateImageSource("ﷹ");

		[Description("fdfa")]
		public static FontImageSource CalendarMonth => CreateImageSource("ﷺ");

		[Description("fdfb")]
		public static FontImageSource CalendarMonthOutline => CreateImageSource("ﷻ");

		[Description("fdfc")]
		public static FontImageSource CameraRetake => CreateImageSource("﷼");

		[Description("fdfd")]
		public static FontImageSource CameraRetakeOutline => CreateImageSource("﷽");

		[Description("fdfe")]
		public static FontImageSource CarBack => CreateImageSource("﷾");

		[Description("fdff")]
		public static FontImageSource CarOff => CreateImageSource("﷿");

		/// <summary>
		/// Another jump, from fdff to fe10; the rising order of the Description text continues
		/// across it.
		/// </summary>
		[Description("fe10")]
		public static FontImageSource FileVideoOutline => CreateImageSource("︐");

		[Description("fe11")]
		public static FontImageSource Fireplace => CreateImageSource("︑");

		[Description("fe12")]
		public static FontImageSource FireplaceOff => CreateImageSource("︒");

		[Description("fe13")]
		public static FontImageSource Firework => CreateImageSource("︓");

		[Description("fe14")]
		public static FontImageSource FormatColorHighlight => CreateImageSource("︔");

		[Description("fe15")]
		public static FontImageSource FormatTextVariant => CreateImageSource("︕");

		[Description("fe16")]
		public static FontImageSource GamepadCircle => CreateImageSource("︖");

		[Description("fe17")]
		public static FontImageSource GamepadCircleDown => CreateImageSource("︗");

		[Description("fe18")]
		public static FontImageSource GamepadCircleLeft => CreateImageSource("︘");

		[Description("fe19")]
		public static FontImageSource GamepadCircleOutline => CreateImageSource("︙");

		[Description("fe1a")]
		public static FontImageSource GamepadCircleRight => CreateImageSource("\uFE1A");

		[Description("fe1b")]
		public static FontImageSource GamepadCircleUp => CreateImageSource("\uFE1B");

		[Description("fe1c")]
		public static FontImageSource GamepadDown => CreateImageSource("\uFE1C");

		[Description("fe1d")]
		public static FontImageSource GamepadLeft => CreateImageSource("\uFE1D");

		[Description("fe1e")]
		public static FontImageSource GamepadRight => CreateImageSource("\uFE1E");

		[Description("fe1f")]
		public static FontImageSource GamepadRound => CreateImageSource("\uFE1F");

		[Description("fe20")]
		public static FontImageSource GamepadRoundDown => CreateImageSource("︠");

		[Description("fe21")]
		public static FontImageSource GamepadRoundLeft => CreateImageSource("︡");

		[Description("fe22")]
		public static FontImageSource GamepadRoundOutline => CreateImageSource("︢");

		[Description("fe23")]
		public static FontImageSource GamepadRoundRight => CreateImageSource("︣");

		[Description("fe24")]
		public static FontImageSource GamepadRoundUp => CreateImageSource("︤");

		[Description("fe25")]
		public static FontImageSource GamepadUp => CreateImageSource("︥");

		[Description("fe26")]
		public static FontImageSource Gatsby => CreateImageSource("︦");

		[Description("fe27")]
		public static FontImageSource Gift => CreateImageSource("︧");

		[Description("fe28")]
		public static FontImageSource Grill => CreateImageSource("︨");

		[Description("fe29")]
		public static FontImageSource HandLeft => CreateImageSource("︩");

		[Description("fe2a")]
		public static FontImageSource HandRight => CreateImageSource("︪");

		[Description("fe2b")]
		public static FontImageSource HandSaw => CreateImageSource("︫");

		[Description("fe2c")]
		public static FontImageSource ImageFrame => CreateImageSource("︬");

		[Description("fe2d")]
		public static FontImageSource InvertColorsOff => CreateImageSource("︭");

		[Description("fe2e")]
		public static FontImageSource KeyboardOffOutline => CreateImageSource("︮");

		[Description("fe2f")]
		public static FontImageSource LayersMinus => CreateImageSource("︯");

		[Description("fe30")]
		public static FontImageSource LayersPlus => CreateImageSource("︰");

		[Description("fe31")]
		public static FontImageSource LayersRemove => CreateImageSource("︱");

		[Description("fe32")]
		public static FontImageSource LightbulbOff => CreateImageSource("︲");

		[Description("fe33")]
		public static FontImageSource LightbulbOffOutline => CreateImageSource("︳");

		[Description("fe34")]
		public static FontImageSource MonitorScreenshot => CreateImageSource("︴");

		[Description("fe35")]
		public static FontImageSource NfcOff => CreateImageSource("︵");

		[Description("fe36")]
		public static FontImageSource NfcSearchVariant => CreateImageSource("︶");

		[Description("fe37")]
		public static FontImageSource NfcVariantOff => CreateImageSource("︷");

		[Description("fe38")]
		public static FontImageSource NotebookMultiple => CreateImageSource("︸");

		[Description("fe39")]
		public static FontImageSource PdfBox => CreateImageSource("︹");

		[Description("fe3a")]
		public static FontImageSource PictureInPictureBottomRight => CreateImageSource("︺");

		[Description("fe3b")]
		public static FontImageSource PictureInPictureBottomRightOutline => CreateImageSource("︻");

		[Description("fe3c")]
		public static FontImageSource PictureInPictureTopRight => CreateImageSource("︼");

		[Description("fe3d")]
		public static FontImageSource PictureInPictureTopRightOutline => CreateImageSource("︽");

		[Description("fe3e")]
		public static FontImageSource Printer3dNozzle => CreateImageSource("︾");

		[Description("fe3f")]
		public static FontImageSource Printer3dNozzleOutline => CreateImageSource("︿");

		[Description("fe40")]
		public static FontImageSource PrinterOff => CreateImageSource("﹀");

		[Description("fe41")]
		public static FontImageSource Rectangle => CreateImageSource("﹁");

		[Description("fe42")]
		public static FontImageSource RectangleOutline => CreateImageSource("﹂");

		[Description("fe43")]
		public static FontImageSource Rivet => CreateImageSource("﹃");

		[Description("fe44")]
		public static FontImageSource SawBlade => CreateImageSource("﹄");

		[Description("fe45")]
		public static FontImageSource Seed => CreateImageSource("﹅");

		[Description("fe46")]
		public static FontImageSource SeedOutline => CreateImageSource("﹆");

		[Description("fe47")]
		public static FontImageSource SignalDistanceVariant => CreateImageSource("﹇");

		[Description("fe48")]
		public static FontImageSource Spade => CreateImageSource("﹈");

		[Description("fe49")]
		public static FontImageSource Sprout => CreateImageSource("﹉");

		[Description("fe4a")]
		public static FontImageSource SproutOutline => CreateImageSource("﹊");

		[Description("fe4b")]
		public static FontImageSource TableTennis => CreateImageSource("﹋");

		[Description("fe4c")]
		public static FontImageSource TreeOutline => CreateImageSource("﹌");

		[Description("fe4d")]
		public static FontImageSource ViewComfy => CreateImageSource("﹍");

		[Description("fe4e")]
		public static FontImageSource ViewCompact => CreateImageSource("﹎");

		[Description("fe4f")]
		public static FontImageSource ViewCompactOutline => CreateImageSource("﹏");

		[Description("fe50")]
		public static FontImageSource Vuetify => CreateImageSource("﹐");

		[Description("fe51")]
		public static FontImageSource WeatherCloudyArrowRight => CreateImageSource("﹑");

		[Description("fe52")]
		public static FontImageSource XboxControllerMenu => CreateImageSource("﹒");

		/// <summary>
		/// This is a single escaped entry between literal ones. Mixing the two forms has no effect
		/// on behaviour, because each property still passes exactly one character to
		/// CreateImageSource.
		/// </summary>
		[Description("fe53")]
		public static FontImageSource XboxControllerView => CreateImageSource("\uFE53");

		[Description("fe54")]
		public static FontImageSource ScrewLag => CreateImageSource("﹔");

		[Description("fe55")]
		public static FontImageSource ScrewMachineFlatTop => CreateImageSource("﹕");

		[Description("fe56")]
		public static FontImageSource ScrewMachineRoundTop => CreateImageSource("﹖");

		[Description("fe57")]
		public static FontImageSource ScrewRoundTop => CreateImageSource("﹗");

		[Description("fe58")]
		public static FontImageSource SendCircle => CreateImageSource("﹘");

		[Description("fe59")]
		public static FontImageSource SendCircleOutline => CreateImageSource("﹙");

		[Description("fe5a")]
		public static FontImageSource ShoePrint => CreateImageSource("﹚");

		[Description("fe5b")]
		public static FontImageSource Signature => CreateImageSource("﹛");

		[Description("fe5c")]
		public static FontImageSource SignatureFreehand => CreateImageSource("﹜");

		[Description("fe5d")]
		public static FontImageSource SignatureImage => CreateImageSource("﹝");

		[Description("fe5e")]
		public static FontImageSource SignatureText => CreateImageSource("﹞");

		[Description("fe5f")]
		public static FontImageSource SlopeDownhill => CreateImageSource("﹟");

		[Description("fe60")]
		public static FontImageSource SlopeUphill => CreateImageSource("﹠");

		[Description("fe61")]
		public static FontImageSource ThermometerAlert => CreateImageSource("﹡");

		[Description("fe62")]
		public static FontImageSource ThermometerChevronDown => CreateImageSource("﹢");

		[Description("fe63")]
		public static FontImageSource ThermometerChevronUp => CreateImageSource("﹣");

		[Description("fe64")]
		public static FontImageSource ThermometerMinus => CreateImageSource("﹤");

		[Description("fe65")]
		public static FontImageSource ThermometerPlus => CreateImageSource("﹥");

		[Description("fe66")]
		public static FontImageSource TranslateOff => CreateImageSource("﹦");

		[Description("fe67")]
		public static FontImageSource UploadOutline => CreateImageSource("\uFE67");

		[Description("fe68")]
		public static FontImageSource VolumeVariantOff => CreateImageSource("﹨");

		[Description("fe69")]
		public static FontImageSource Wallpaper => CreateImageSource("﹩");

		[Description("fe6a")]
		public static FontImageSource WaterOutline => CreateImageSource("﹪");

		[Description("fe6b")]
		public static FontImageSource WifiStar => CreateImageSource("﹫");

		[Description("fe6c")]
		public static FontImageSource PaletteOutline => CreateImageSource("\uFE6C");

		[Description("fe6d")]
		public static FontImageSource CastEducation => CreateImageSource("\uFE6D");

		[Description("fe6e")]
		public static FontImageSource CheckBold => CreateImageSource("\uFE6E");

		/// <summary>
		/// The value fe6f is skipped; the list goes from fe6e straight to fe70.
		/// </summary>
		[Description("fe70")]
		public static FontImageSource CheckUnderline => CreateImageSource("ﹰ");

		[Description("fe71")]
		public static FontImageSource CheckUnderlineCircle => CreateImageSource("ﹱ");

		[Description("fe72")]
		public static FontImageSource CheckUnderlineCircleOutline => CreateImageSource("ﹲ");

		[Description("fe73")]
		public static FontImageSource CircularSaw => CreateImageSource("ﹳ");

		[Description("fe74")]
		public static FontImageSource Comma => CreateImageSource("ﹴ");

		[Description("fe75")]
		public static FontImageSource CommaBox => CreateImageSource("\uFE75");

		[Description("fe76")]
		public static FontImageSource CommaBoxOutline => CreateImageSource("ﹶ");

		[Description("fe77")]
		public static FontImageSource CommaCircle => CreateImageSource("ﹷ");

		[Description("fe78")]
		public static FontImageSource CommaCircleOutline => CreateImageSource("ﹸ");

		[Description("fe79")]
		public static FontImageSource ContentSaveMove => CreateImageSource("ﹹ");

		[Description("fe7a")]
		public static FontImageSource ContentSaveMoveOutline => CreateImageSource("ﹺ");

		[Description("fe7b")]
		public static FontImageSource FileCheckOutline => CreateImageSource("ﹻ");

		[Description("fe7c")]
		public static FontImageSource FileMusicOutline => CreateImageSource("ﹼ");

		[Description("fe7d")]
		public static FontImageSource FilePdfOutline => CreateImageSource("ﹽ");

		/// <summary>
		/// Builds the image for one glyph, and every property above runs it on each read. ByCode is
		/// stored as Glyph without any check, so a null or empty string reaches the FontImageSource
		/// unchanged and no exception is raised here. A caller that wants another colour can set
		/// Color on the returned object. This changes no other caller's icon, because each call
		/// returns a new instance.
		/// </summary>
		public static FontImageSource CreateImageSource(string ByCode)
		{
			FontImageSource aResult=new FontImageSource();
			aResult.Glyph=ByCode;
			// The colour is fixed to black for every icon made here. Copy keeps whatever colour
			// its source carries instead of resetting it to black.
			aResult.Color = Color.Black;

			// RuntimePlatform is compared with the Device.iOS and Device.Android constants. On any
			// other platform neither branch runs, and FontFamily keeps its FontImageSource
			// default. On iOS the family name is given alone. On Android the "file#family" form is
			// used, which Xamarin.Forms reads as a font asset file name followed by the family
			// name inside that file.
			if (Device.RuntimePlatform == Device.iOS)
				aResult.FontFamily = "Material Design Icons";
			else if (Device.RuntimePlatform == Device.Android)
				aResult.FontFamily = "webfont.ttf#Material Design Icons";

			return aResult;
		}

		/// <summary>
		/// Makes a new FontImageSource with the same Glyph, FontFamily and Color as BySource. Only
		/// these three values are copied. Size and every other property take the FontImageSource
		/// defaults, so a source whose Size was set yields a copy at the default size. A null
		/// BySource throws NullReferenceException when BySource.Glyph is read, because nothing
		/// checks for null first.
		/// </summary>
		public static FontImageSource Copy(FontImageSource BySource)
        {
			// Copy does not call CreateImageSource, so the platform choice is not made again. The
			// copy takes the source's FontFamily as it stands, including an unset one or one
			// assigned by a caller. It also takes the glyph exactly as stored, even if that glyph
			// is null or empty.
			FontImageSource aResult = new FontImageSource()
			{
				Glyph = BySource.Glyph,
				FontFamily = BySource.FontFamily,
				
			};
			// Color is assigned after the initializer rather than inside it. The result is the
			// same, because the initializer assignments have already run on the new object before
			// this line. The copy therefore ends with all three values set and is independent of
			// BySource, so later changes to either one do not reach the other.
			aResult.Color = BySource.Color;

			return aResult;
        }

	}
}
