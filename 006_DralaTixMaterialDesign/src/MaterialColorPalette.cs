/*
 * Holds one color family as ten numbered shades, 50 to 900, plus four accent shades, and builds
 * nineteen standard families once as static read-only fields. The static constructor creates each
 * shade with MaterialColor.FromArgbInternal, tags it with the palette's category and the serial of
 * its slot, and hands the shades in order to an internal constructor that records the category.
 * The public constructors build custom palettes, which are always tagged Custom. GetColor maps a
 * serial to its slot. The dark and light variant methods first step the serial through
 * MaterialColors, then look the new serial up in this same palette.
 */
using System;

namespace DralaTix.MaterialDesign {
	/// <summary>
	/// 代表 Material Design 的色彩配置
	/// </summary>
	public struct MaterialColorPalette {
		/// <summary>
		/// 取得紅色(Red)色彩配置
		/// </summary>
		public static readonly MaterialColorPalette Red;
		/// <summary>
		/// 取得粉紅色(Pink)色彩配置
		/// </summary>
		public static readonly MaterialColorPalette Pink;
		/// <summary>
		/// 取得紫色(Purple)色彩配置
		/// </summary>
		public static readonly MaterialColorPalette Purple;
		/// <summary>
		/// 取得深紫色(Deep Purple)色彩配置
		/// </summary>
		public static readonly MaterialColorPalette DeepPurple;
		/// <summary>
		/// 取得靛色(Indigo)色彩配置
		/// </summary>
		public static readonly MaterialColorPalette Indigo;
		/// <summary>
		/// 取得藍色(Blue)色彩配置
		/// </summary>
		public static readonly MaterialColorPalette Blue;
		/// <summary>
		/// 取得淺藍色(Light Blue)色彩配置
		/// </summary>
		public static readonly MaterialColorPalette LightBlue;
		/// <summary>
		/// 取得青色(Cyan)色彩配置
		/// </summary>
		public static readonly MaterialColorPalette Cyan;
		/// <summary>
		/// 取得藍綠色(Teal)色彩配置
		/// </summary>
		public static readonly MaterialColorPalette Teal;
		/// <summary>
		/// 取得綠色(Green)色彩配置
		/// </summary>
		public static readonly MaterialColorPalette Green;
		/// <summary>
		/// 取得淺綠色(Light Green)色彩配置
		/// </summary>
		public static readonly MaterialColorPalette LightGreen;
		/// <summary>
		/// 取得萊姆色(Lime)色彩配置
		/// </summary>
		public static readonly MaterialColorPalette Lime;
		/// <summary>
		/// 取得黃色(Yellow)色彩配置
		/// </summary>
		public static readonly MaterialColorPalette Yellow;
		/// <summary>
		/// 取得琥珀色(Amber)色彩配置
		/// </summary>
		public static readonly MaterialColorPalette Amber;
		/// <summary>
		/// 取得橙色(Orange)色彩配置
		/// </summary>
		public static readonly MaterialColorPalette Orange;
		/// <summary>
		/// 取得深橙色(Deep Orange)色彩配置
		/// </summary>
		public static readonly MaterialColorPalette DeepOrange;
		/// <summary>
		/// 取得棕色(Brown)色彩配置
		/// </summary>
		public static readonly MaterialColorPalette Brown;
		/// <summary>
		/// 取得灰色(Gray)色彩配置
		/// </summary>
		public static readonly MaterialColorPalette Gray;
		/// <summary>
		/// 取得藍灰色(Blue Gray)色彩配置
		/// </summary>
		public static readonly MaterialColorPalette BlueGray;

		/// <summary>
		/// The two public constructors set this to Custom and the internal ones set it to the given
		/// family, so it is None only in a default(MaterialColorPalette) value, where every field
		/// is zero. IsEmpty reads nothing else.
		/// </summary>
		private MaterialColorCategory _Category;

		/// <summary>
		/// The ten numbered shades, lightest in _No50 and darkest in _No900. Each holds a
		/// MaterialColor struct value and is assigned only in a constructor, so a palette does not
		/// change after it is built. The matching properties and GetColor return copies of these
		/// values.
		/// </summary>
		private MaterialColor _No50;
		private MaterialColor _No100;
		private MaterialColor _No200;
		private MaterialColor _No300;
		private MaterialColor _No400;
		private MaterialColor _No500;
		private MaterialColor _No600;
		private MaterialColor _No700;
		private MaterialColor _No800;
		private MaterialColor _No900;

		/// <summary>
		/// The four accent shades. Constructors that take no accent arguments store
		/// MaterialColor.Empty here, including the ones used for Brown, Gray and BlueGray, so
		/// reading these slots then gives a color whose IsEmpty is true.
		/// </summary>
		private MaterialColor _NoA100;
		private MaterialColor _NoA200;
		private MaterialColor _NoA400;
		private MaterialColor _NoA700;

		/// <summary>
		/// Runs once, before any static member of the struct is first referenced, and is the only
		/// place the readonly palette fields can be assigned. Each assignment only builds its own
		/// MaterialColor values and does not read another palette, so the order of the assignments
		/// does not matter.
		/// </summary>
		static MaterialColorPalette() {
			// Every FromArgbInternal call in this constructor passes three bytes (red, green,
			// blue), so Color.FromArgb gives every shade an alpha of 255. The colors are
			// positional: after the category come No50 to No900, then NoA100, NoA200, NoA400 and
			// NoA700, and swapping two arguments would silently swap those shades. For example,
			// the sixth color argument is built from 0xF4, 0x43, 0x36, so Red.No500.RGBValue is
			// 0xF44336 and Red.No500.A is 255.
			Red = new MaterialColorPalette(
				MaterialColorCategory.Red,
				MaterialColor.FromArgbInternal(byte.MaxValue, 0xEB, 0xEE, MaterialColorCategory.Red, MaterialColorSerial.No50),
				MaterialColor.FromArgbInternal(byte.MaxValue, 0xCD, 0xD2, MaterialColorCategory.Red, MaterialColorSerial.No100),
				MaterialColor.FromArgbInternal(0xEF, 0x9A, 0x9A, MaterialColorCategory.Red, MaterialColorSerial.No200),
				MaterialColor.FromArgbInternal(0xE5, 0x73, 0x73, MaterialColorCategory.Red, MaterialColorSerial.No300),
				MaterialColor.FromArgbInternal(0xEF, 0x53, 0x50, MaterialColorCategory.Red, MaterialColorSerial.No400),
				MaterialColor.FromArgbInternal(0xF4, 0x43, 0x36, MaterialColorCategory.Red, MaterialColorSerial.No500),
				MaterialColor.FromArgbInternal(0xE5, 0x39, 0x35, MaterialColorCategory.Red, MaterialColorSerial.No600),
				MaterialColor.FromArgbInternal(0xD3, 0x2F, 0x2F, MaterialColorCategory.Red, MaterialColorSerial.No700),
				MaterialColor.FromArgbInternal(0xC6, 0x28, 0x28, MaterialColorCategory.Red, MaterialColorSerial.No800),
				MaterialColor.FromArgbInternal(0xB7, 0x1C, 0x1C, MaterialColorCategory.Red, MaterialColorSerial.No900),
				MaterialColor.FromArgbInternal(byte.MaxValue, 0x8A, 0x80, MaterialColorCategory.Red, MaterialColorSerial.NoA100),
				MaterialColor.FromArgbInternal(byte.MaxValue, 0x52, 0x52, MaterialColorCategory.Red, MaterialColorSerial.NoA200),
				MaterialColor.FromArgbInternal(byte.MaxValue, 0x17, 0x44, MaterialColorCategory.Red, MaterialColorSerial.NoA400),
				MaterialColor.FromArgbInternal(0xD5, 0, 0, MaterialColorCategory.Red, MaterialColorSerial.NoA700));
			// Each MaterialColor repeats the palette's own category because
			// MaterialColor.GetLightVariant and GetDarkVariant go back through
			// MaterialColors.GetColor with the color's stored category. A mismatched tag here
			// would send those calls to another family's palette.
			Pink = new MaterialColorPalette(
				MaterialColorCategory.Pink,
				MaterialColor.FromArgbInternal(0xFC, 0xE4, 0xEC, MaterialColorCategory.Pink, MaterialColorSerial.No50),
				MaterialColor.FromArgbInternal(0xF8, 0xBB, 0xD0, MaterialColorCategory.Pink, MaterialColorSerial.No100),
				MaterialColor.FromArgbInternal(0xF4, 0x8F, 0xB1, MaterialColorCategory.Pink, MaterialColorSerial.No200),
				MaterialColor.FromArgbInternal(0xF0, 0x62, 0x92, MaterialColorCategory.Pink, MaterialColorSerial.No300),
				MaterialColor.FromArgbInternal(0xEC, 0x40, 0x7A, MaterialColorCategory.Pink, MaterialColorSerial.No400),
				MaterialColor.FromArgbInternal(0xE9, 0x1E, 0x63, MaterialColorCategory.Pink, MaterialColorSerial.No500),
				MaterialColor.FromArgbInternal(0xD8, 0x1B, 0x60, MaterialColorCategory.Pink, MaterialColorSerial.No600),
				MaterialColor.FromArgbInternal(0xC2, 0x18, 0x5B, MaterialColorCategory.Pink, MaterialColorSerial.No700),
				MaterialColor.FromArgbInternal(0xAD, 0x14, 0x57, MaterialColorCategory.Pink, MaterialColorSerial.No800),
				MaterialColor.FromArgbInternal(0x88, 0x0E, 0x4F, MaterialColorCategory.Pink, MaterialColorSerial.No900),
				MaterialColor.FromArgbInternal(0xFF, 0x80, 0xAB, MaterialColorCategory.Pink, MaterialColorSerial.NoA100),
				MaterialColor.FromArgbInternal(0xFF, 0x40, 0x81, MaterialColorCategory.Pink, MaterialColorSerial.NoA200),
				MaterialColor.FromArgbInternal(0xF5, 0, 0x57, MaterialColorCategory.Pink, MaterialColorSerial.NoA400),
				MaterialColor.FromArgbInternal(0xC5, 0x11, 0x62, MaterialColorCategory.Pink, MaterialColorSerial.NoA700));
			// The serial tag on each color must match the slot it lands in, because
			// GetLightVariant and GetDarkVariant on a MaterialColor step from that tag. Here the
			// argument that fills the No500 slot carries MaterialColorSerial.No500, and the same
			// holds for every other slot.
			Purple = new MaterialColorPalette(
				MaterialColorCategory.Purple,
				MaterialColor.FromArgbInternal(0xF3, 0xE5, 0xF5, MaterialColorCategory.Purple, MaterialColorSerial.No50),
				MaterialColor.FromArgbInternal(0xE1, 0xBE, 0xE7, MaterialColorCategory.Purple, MaterialColorSerial.No100),
				MaterialColor.FromArgbInternal(0xCE, 0x93, 0xD8, MaterialColorCategory.Purple, MaterialColorSerial.No200),
				MaterialColor.FromArgbInternal(0xBA, 0x68, 0xC8, MaterialColorCategory.Purple, MaterialColorSerial.No300),
				MaterialColor.FromArgbInternal(0xAB, 0x47, 0xBC, MaterialColorCategory.Purple, MaterialColorSerial.No400),
				MaterialColor.FromArgbInternal(0x9C, 0x27, 0xB0, MaterialColorCategory.Purple, MaterialColorSerial.No500),
				MaterialColor.FromArgbInternal(0x8E, 0x24, 0xAA, MaterialColorCategory.Purple, MaterialColorSerial.No600),
				MaterialColor.FromArgbInternal(0x7B, 0x1F, 0xA2, MaterialColorCategory.Purple, MaterialColorSerial.No700),
				MaterialColor.FromArgbInternal(0x6A, 0x1B, 0x9A, MaterialColorCategory.Purple, MaterialColorSerial.No800),
				MaterialColor.FromArgbInternal(0x4A, 0x14, 0x8C, MaterialColorCategory.Purple, MaterialColorSerial.No900),
				MaterialColor.FromArgbInternal(0xEA, 0x80, 0xFC, MaterialColorCategory.Purple, MaterialColorSerial.NoA100),
				MaterialColor.FromArgbInternal(0xE0, 0x40, 0xFB, MaterialColorCategory.Purple, MaterialColorSerial.NoA200),
				MaterialColor.FromArgbInternal(0xD5, 0, 0xF9, MaterialColorCategory.Purple, MaterialColorSerial.NoA400),
				MaterialColor.FromArgbInternal(0xAA, 0, byte.MaxValue, MaterialColorCategory.Purple, MaterialColorSerial.NoA700));
			// Traced example: DeepPurple.GetColor(MaterialColorSerial.No700) reaches the No700
			// case and returns the eighth color argument, the one built from 0x51, 0x2D, 0xA8.
			DeepPurple = new MaterialColorPalette(MaterialColorCategory.DeepPurple,
				MaterialColor.FromArgbInternal(0xED, 0xE7, 0xF6, MaterialColorCategory.DeepPurple, MaterialColorSerial.No50),
				MaterialColor.FromArgbInternal(0xD1, 0xC4, 0xE9, MaterialColorCategory.DeepPurple, MaterialColorSerial.No100),
				MaterialColor.FromArgbInternal(0xB3, 0x9D, 0xDB, MaterialColorCategory.DeepPurple, MaterialColorSerial.No200),
				MaterialColor.FromArgbInternal(0x95, 0x75, 0xCD, MaterialColorCategory.DeepPurple, MaterialColorSerial.No300),
				MaterialColor.FromArgbInternal(0x7E, 0x57, 0xC2, MaterialColorCategory.DeepPurple, MaterialColorSerial.No400),
				MaterialColor.FromArgbInternal(0x67, 0x3A, 0xB7, MaterialColorCategory.DeepPurple, MaterialColorSerial.No500),
				MaterialColor.FromArgbInternal(0x5E, 0x35, 0xB1, MaterialColorCategory.DeepPurple, MaterialColorSerial.No600),
				MaterialColor.FromArgbInternal(0x51, 0x2D, 0xA8, MaterialColorCategory.DeepPurple, MaterialColorSerial.No700),
				MaterialColor.FromArgbInternal(0x45, 0x27, 0xA0, MaterialColorCategory.DeepPurple, MaterialColorSerial.No800),
				MaterialColor.FromArgbInternal(0x31, 0x1B, 0x92, MaterialColorCategory.DeepPurple, MaterialColorSerial.No900),
				MaterialColor.FromArgbInternal(0xB3, 0x88, byte.MaxValue, MaterialColorCategory.DeepPurple, MaterialColorSerial.NoA100),
				MaterialColor.FromArgbInternal(0x7C, 0x4D, byte.MaxValue, MaterialColorCategory.DeepPurple, MaterialColorSerial.NoA200),
				MaterialColor.FromArgbInternal(0x65, 0x1F, byte.MaxValue, MaterialColorCategory.DeepPurple, MaterialColorSerial.NoA400),
				MaterialColor.FromArgbInternal(0x62, 0, 0xEA, MaterialColorCategory.DeepPurple, MaterialColorSerial.NoA700));
			// Indigo.GetColor(MaterialColorSerial.No50) returns the first color argument, built
			// from 0xE8, 0xEA, 0xF6. Its Category reads Indigo and its Serial reads No50, the tags
			// passed with it.
			Indigo = new MaterialColorPalette(MaterialColorCategory.Indigo,
				MaterialColor.FromArgbInternal(0xE8, 0xEA, 0xF6, MaterialColorCategory.Indigo, MaterialColorSerial.No50),
				MaterialColor.FromArgbInternal(0xC5, 0xCA, 0xE9, MaterialColorCategory.Indigo, MaterialColorSerial.No100),
				MaterialColor.FromArgbInternal(0x9F, 0xA8, 0xDA, MaterialColorCategory.Indigo, MaterialColorSerial.No200),
				MaterialColor.FromArgbInternal(0x79, 0x86, 0xCB, MaterialColorCategory.Indigo, MaterialColorSerial.No300),
				MaterialColor.FromArgbInternal(0x5C, 0x6B, 0xC0, MaterialColorCategory.Indigo, MaterialColorSerial.No400),
				MaterialColor.FromArgbInternal(0x3F, 0x51, 0xB5, MaterialColorCategory.Indigo, MaterialColorSerial.No500),
				MaterialColor.FromArgbInternal(0x39, 0x49, 0xAB, MaterialColorCategory.Indigo, MaterialColorSerial.No600),
				MaterialColor.FromArgbInternal(0x30, 0x3F, 0x9F, MaterialColorCategory.Indigo, MaterialColorSerial.No700),
				MaterialColor.FromArgbInternal(0x28, 0x35, 0x93, MaterialColorCategory.Indigo, MaterialColorSerial.No800),
				MaterialColor.FromArgbInternal(0x1A, 0x23, 0x7E, MaterialColorCategory.Indigo, MaterialColorSerial.No900),
				MaterialColor.FromArgbInternal(0x8C, 0x9E, byte.MaxValue, MaterialColorCategory.Indigo, MaterialColorSerial.NoA100),
				MaterialColor.FromArgbInternal(0x53, 0x6D, 0xFE, MaterialColorCategory.Indigo, MaterialColorSerial.NoA200),
				MaterialColor.FromArgbInternal(0x3D, 0x5A, 0xFE, MaterialColorCategory.Indigo, MaterialColorSerial.NoA400),
				MaterialColor.FromArgbInternal(0x30, 0x4F, 0xFE, MaterialColorCategory.Indigo, MaterialColorSerial.NoA700));
			// All four Blue accent shades pass byte.MaxValue as the blue component, so the B
			// property of each of them reads 255.
			Blue = new MaterialColorPalette(MaterialColorCategory.Blue,
				MaterialColor.FromArgbInternal(0xE3, 0xF2, 0xFD, MaterialColorCategory.Blue, MaterialColorSerial.No50),
				MaterialColor.FromArgbInternal(0xBB, 0xDE, 0xFB, MaterialColorCategory.Blue, MaterialColorSerial.No100),
				MaterialColor.FromArgbInternal(0x90, 0xCA, 0xF9, MaterialColorCategory.Blue, MaterialColorSerial.No200),
				MaterialColor.FromArgbInternal(0x64, 0xB5, 0xF6, MaterialColorCategory.Blue, MaterialColorSerial.No300),
				MaterialColor.FromArgbInternal(0x42, 0xA5, 0xF5, MaterialColorCategory.Blue, MaterialColorSerial.No400),
				MaterialColor.FromArgbInternal(0x21, 0x96, 0xF3, MaterialColorCategory.Blue, MaterialColorSerial.No500),
				MaterialColor.FromArgbInternal(0x1E, 0x88, 0xE5, MaterialColorCategory.Blue, MaterialColorSerial.No600),
				MaterialColor.FromArgbInternal(0x19, 0x76, 0xD2, MaterialColorCategory.Blue, MaterialColorSerial.No700),
				MaterialColor.FromArgbInternal(0x15, 0x65, 0xC0, MaterialColorCategory.Blue, MaterialColorSerial.No800),
				MaterialColor.FromArgbInternal(0x0D, 0x47, 0xA1, MaterialColorCategory.Blue, MaterialColorSerial.No900),
				MaterialColor.FromArgbInternal(0x82, 0xB1, byte.MaxValue, MaterialColorCategory.Blue, MaterialColorSerial.NoA100),
				MaterialColor.FromArgbInternal(0x44, 0x8A, byte.MaxValue, MaterialColorCategory.Blue, MaterialColorSerial.NoA200),
				MaterialColor.FromArgbInternal(0x29, 0x79, byte.MaxValue, MaterialColorCategory.Blue, MaterialColorSerial.NoA400),
				MaterialColor.FromArgbInternal(0x29, 0x62, byte.MaxValue, MaterialColorCategory.Blue, MaterialColorSerial.NoA700));
			// Small decimal components such as 3, 2 and 1 are ordinary byte values.
			// FromArgbInternal takes byte parameters, so any constant from 0 to 255 is accepted,
			// and a constant outside that range would not compile.
			LightBlue = new MaterialColorPalette(MaterialColorCategory.LightBlue,
				MaterialColor.FromArgbInternal(0xE1, 0xF5, 0xFE, MaterialColorCategory.LightBlue, MaterialColorSerial.No50),
				MaterialColor.FromArgbInternal(0xB3, 0xE5, 0xFC, MaterialColorCategory.LightBlue, MaterialColorSerial.No100),
				MaterialColor.FromArgbInternal(0x81, 0xD4, 0xFA, MaterialColorCategory.LightBlue, MaterialColorSerial.No200),
				MaterialColor.FromArgbInternal(0x4F, 0xC3, 0xF7, MaterialColorCategory.LightBlue, MaterialColorSerial.No300),
				MaterialColor.FromArgbInternal(0x29, 0xB6, 0xF6, MaterialColorCategory.LightBlue, MaterialColorSerial.No400),
				MaterialColor.FromArgbInternal(3, 0xA9, 0xF4, MaterialColorCategory.LightBlue, MaterialColorSerial.No500),
				MaterialColor.FromArgbInternal(3, 0x9B, 0xE5, MaterialColorCategory.LightBlue, MaterialColorSerial.No600),
				MaterialColor.FromArgbInternal(2, 0x88, 0xD1, MaterialColorCategory.LightBlue, MaterialColorSerial.No700),
				MaterialColor.FromArgbInternal(2, 0x77, 0xBD, MaterialColorCategory.LightBlue, MaterialColorSerial.No800),
				MaterialColor.FromArgbInternal(1, 0x57, 0x9B, MaterialColorCategory.LightBlue, MaterialColorSerial.No900),
				MaterialColor.FromArgbInternal(0x80, 0xD8, byte.MaxValue, MaterialColorCategory.LightBlue, MaterialColorSerial.NoA100),
				MaterialColor.FromArgbInternal(0x40, 0xC4, byte.MaxValue, MaterialColorCategory.LightBlue, MaterialColorSerial.NoA200),
				MaterialColor.FromArgbInternal(0, 0xB0, byte.MaxValue, MaterialColorCategory.LightBlue, MaterialColorSerial.NoA400),
				MaterialColor.FromArgbInternal(0, 0x91, 0xEA, MaterialColorCategory.LightBlue, MaterialColorSerial.NoA700));
			// Cyan.NoA200.RGBValue is 0x18FFFF: ToArgb gives 0xFF18FFFF with full alpha, and the
			// mask 0x00ffffff drops the alpha byte.
			Cyan = new MaterialColorPalette(MaterialColorCategory.Cyan,
				MaterialColor.FromArgbInternal(0xE0, 0xF7, 0xFA, MaterialColorCategory.Cyan, MaterialColorSerial.No50),
				MaterialColor.FromArgbInternal(0xB2, 0xEB, 0xF2, MaterialColorCategory.Cyan, MaterialColorSerial.No100),
				MaterialColor.FromArgbInternal(0x80, 0xDE, 0xEA, MaterialColorCategory.Cyan, MaterialColorSerial.No200),
				MaterialColor.FromArgbInternal(0x4D, 0xD0, 0xE1, MaterialColorCategory.Cyan, MaterialColorSerial.No300),
				MaterialColor.FromArgbInternal(0x26, 0xC6, 0xDA, MaterialColorCategory.Cyan, MaterialColorSerial.No400),
				MaterialColor.FromArgbInternal(0, 0xBC, 0xD4, MaterialColorCategory.Cyan, MaterialColorSerial.No500),
				MaterialColor.FromArgbInternal(0, 0xAC, 0xC1, MaterialColorCategory.Cyan, MaterialColorSerial.No600),
				MaterialColor.FromArgbInternal(0, 0x97, 0xA7, MaterialColorCategory.Cyan, MaterialColorSerial.No700),
				MaterialColor.FromArgbInternal(0, 0x83, 0x8F, MaterialColorCategory.Cyan, MaterialColorSerial.No800),
				MaterialColor.FromArgbInternal(0, 0x60, 100, MaterialColorCategory.Cyan, MaterialColorSerial.No900),
				MaterialColor.FromArgbInternal(0x84, byte.MaxValue, byte.MaxValue, MaterialColorCategory.Cyan, MaterialColorSerial.NoA100),
				MaterialColor.FromArgbInternal(0x18, byte.MaxValue, byte.MaxValue, MaterialColorCategory.Cyan, MaterialColorSerial.NoA200),
				MaterialColor.FromArgbInternal(0, 0xE5, byte.MaxValue, MaterialColorCategory.Cyan, MaterialColorSerial.NoA400),
				MaterialColor.FromArgbInternal(0, 0xB8, 0xD4, MaterialColorCategory.Cyan, MaterialColorSerial.NoA700));
			// Teal.NoA100 passes byte.MaxValue as green, so its G property reads 255 and its
			// RGBValue is 0xA7FFEB.
			Teal = new MaterialColorPalette(MaterialColorCategory.Teal,
				MaterialColor.FromArgbInternal(0xE0, 0xF2, 0xF1, MaterialColorCategory.Teal, MaterialColorSerial.No50),
				MaterialColor.FromArgbInternal(0xB2, 0xDF, 0xDB, MaterialColorCategory.Teal, MaterialColorSerial.No100),
				MaterialColor.FromArgbInternal(0x80, 0xCB, 0xC4, MaterialColorCategory.Teal, MaterialColorSerial.No200),
				MaterialColor.FromArgbInternal(0x4D, 0xB6, 0xAC, MaterialColorCategory.Teal, MaterialColorSerial.No300),
				MaterialColor.FromArgbInternal(0x26, 0xA6, 0x9A, MaterialColorCategory.Teal, MaterialColorSerial.No400),
				MaterialColor.FromArgbInternal(0, 0x96, 0x88, MaterialColorCategory.Teal, MaterialColorSerial.No500),
				MaterialColor.FromArgbInternal(0, 0x89, 0x7B, MaterialColorCategory.Teal, MaterialColorSerial.No600),
				MaterialColor.FromArgbInternal(0, 0x79, 0x6B, MaterialColorCategory.Teal, MaterialColorSerial.No700),
				MaterialColor.FromArgbInternal(0, 0x69, 0x5C, MaterialColorCategory.Teal, MaterialColorSerial.No800),
				MaterialColor.FromArgbInternal(0, 0x4D, 0x40, MaterialColorCategory.Teal, MaterialColorSerial.No900),
				MaterialColor.FromArgbInternal(0xA7, byte.MaxValue, 0xEB, MaterialColorCategory.Teal, MaterialColorSerial.NoA100),
				MaterialColor.FromArgbInternal(0x64, byte.MaxValue, 0xDA, MaterialColorCategory.Teal, MaterialColorSerial.NoA200),
				MaterialColor.FromArgbInternal(0x1D, 0xE9, 0xB6, MaterialColorCategory.Teal, MaterialColorSerial.NoA400),
				MaterialColor.FromArgbInternal(0, 0xBF, 0xA5, MaterialColorCategory.Teal, MaterialColorSerial.NoA700));
			// Green.No500 is built from 0x4C, 0xAF and decimal 80, which is 0x50, so its RGBValue
			// is 0x4CAF50. Only the numeric value reaches Color.FromArgb, whatever base the
			// literal is written in.
			Green = new MaterialColorPalette(MaterialColorCategory.Green,
				MaterialColor.FromArgbInternal(0xE8, 0xF5, 0xE9, MaterialColorCategory.Green, MaterialColorSerial.No50),
				MaterialColor.FromArgbInternal(0xC8, 0xE6, 0xC9, MaterialColorCategory.Green, MaterialColorSerial.No100),
				MaterialColor.FromArgbInternal(0xA5, 0xD6, 0xA7, MaterialColorCategory.Green, MaterialColorSerial.No200),
				MaterialColor.FromArgbInternal(0x81, 0xC7, 0x84, MaterialColorCategory.Green, MaterialColorSerial.No300),
				MaterialColor.FromArgbInternal(0x66, 0xBB, 0x6A, MaterialColorCategory.Green, MaterialColorSerial.No400),
				MaterialColor.FromArgbInternal(0x4C, 0xAF, 80, MaterialColorCategory.Green, MaterialColorSerial.No500),
				MaterialColor.FromArgbInternal(0x43, 0xA0, 0x47, MaterialColorCategory.Green, MaterialColorSerial.No600),
				MaterialColor.FromArgbInternal(0x38, 0x8E, 60, MaterialColorCategory.Green, MaterialColorSerial.No700),
				MaterialColor.FromArgbInternal(0x2E, 0x7D, 50, MaterialColorCategory.Green, MaterialColorSerial.No800),
				MaterialColor.FromArgbInternal(0x1B, 0x5E, 0x20, MaterialColorCategory.Green, MaterialColorSerial.No900),
				MaterialColor.FromArgbInternal(0xB9, 0xF6, 0xCA, MaterialColorCategory.Green, MaterialColorSerial.NoA100),
				MaterialColor.FromArgbInternal(0x69, 240, 0xAE, MaterialColorCategory.Green, MaterialColorSerial.NoA200),
				MaterialColor.FromArgbInternal(0, 0xE6, 0x76, MaterialColorCategory.Green, MaterialColorSerial.NoA400),
				MaterialColor.FromArgbInternal(0, 200, 0x53, MaterialColorCategory.Green, MaterialColorSerial.NoA700));
			// LightGreen.No900.R, G and B read back 0x33, 0x69 and 30, because these properties
			// return the stored Color's components unchanged.
			LightGreen = new MaterialColorPalette(MaterialColorCategory.LightGreen,
				MaterialColor.FromArgbInternal(0xF1, 0xF8, 0xE9, MaterialColorCategory.LightGreen, MaterialColorSerial.No50),
				MaterialColor.FromArgbInternal(0xDC, 0xED, 0xC8, MaterialColorCategory.LightGreen, MaterialColorSerial.No100),
				MaterialColor.FromArgbInternal(0xC5, 0xE1, 0xA5, MaterialColorCategory.LightGreen, MaterialColorSerial.No200),
				MaterialColor.FromArgbInternal(0xAE, 0xD5, 0x81, MaterialColorCategory.LightGreen, MaterialColorSerial.No300),
				MaterialColor.FromArgbInternal(0x9C, 0xCC, 0x65, MaterialColorCategory.LightGreen, MaterialColorSerial.No400),
				MaterialColor.FromArgbInternal(0x8B, 0xC3, 0x4A, MaterialColorCategory.LightGreen, MaterialColorSerial.No500),
				MaterialColor.FromArgbInternal(0x7C, 0xB3, 0x42, MaterialColorCategory.LightGreen, MaterialColorSerial.No600),
				MaterialColor.FromArgbInternal(0x68, 0x9F, 0x38, MaterialColorCategory.LightGreen, MaterialColorSerial.No700),
				MaterialColor.FromArgbInternal(0x55, 0x8B, 0x2F, MaterialColorCategory.LightGreen, MaterialColorSerial.No800),
				MaterialColor.FromArgbInternal(0x33, 0x69, 30, MaterialColorCategory.LightGreen, MaterialColorSerial.No900),
				MaterialColor.FromArgbInternal(0xCC, 0xFF, 0x90, MaterialColorCategory.LightGreen, MaterialColorSerial.NoA100),
				MaterialColor.FromArgbInternal(0xB2, 0xFF, 0x59, MaterialColorCategory.LightGreen, MaterialColorSerial.NoA200),
				MaterialColor.FromArgbInternal(0x76, byte.MaxValue, 3, MaterialColorCategory.LightGreen, MaterialColorSerial.NoA400),
				MaterialColor.FromArgbInternal(100, 0xDD, 0x17, MaterialColorCategory.LightGreen, MaterialColorSerial.NoA700));
			// Lime.No300 holds red 220 (0xDC), green 0xE7 and blue 0x75, so its RGBValue is
			// 0xDCE775.
			Lime = new MaterialColorPalette(MaterialColorCategory.Lime,
				MaterialColor.FromArgbInternal(0xF9, 0xFB, 0xE7, MaterialColorCategory.Lime, MaterialColorSerial.No50),
				MaterialColor.FromArgbInternal(0xF0, 0xF4, 0xC3, MaterialColorCategory.Lime, MaterialColorSerial.No100),
				MaterialColor.FromArgbInternal(230, 0xEE, 0x9C, MaterialColorCategory.Lime, MaterialColorSerial.No200),
				MaterialColor.FromArgbInternal(220, 0xE7, 0x75, MaterialColorCategory.Lime, MaterialColorSerial.No300),
				MaterialColor.FromArgbInternal(0xD4, 0xE1, 0x57, MaterialColorCategory.Lime, MaterialColorSerial.No400),
				MaterialColor.FromArgbInternal(0xCD, 0xDC, 0x39, MaterialColorCategory.Lime, MaterialColorSerial.No500),
				MaterialColor.FromArgbInternal(0xC0, 0xCA, 0x33, MaterialColorCategory.Lime, MaterialColorSerial.No600),
				MaterialColor.FromArgbInternal(0xAF, 180, 0x2B, MaterialColorCategory.Lime, MaterialColorSerial.No700),
				MaterialColor.FromArgbInternal(0x9E, 0x9D, 0x24, MaterialColorCategory.Lime, MaterialColorSerial.No800),
				MaterialColor.FromArgbInternal(130, 0x77, 0x17, MaterialColorCategory.Lime, MaterialColorSerial.No900),
				MaterialColor.FromArgbInternal(0xF4, byte.MaxValue, 0x81, MaterialColorCategory.Lime, MaterialColorSerial.NoA100),
				MaterialColor.FromArgbInternal(0xEE, byte.MaxValue, 0x41, MaterialColorCategory.Lime, MaterialColorSerial.NoA200),
				MaterialColor.FromArgbInternal(0xC6, byte.MaxValue, 0, MaterialColorCategory.Lime, MaterialColorSerial.NoA400),
				MaterialColor.FromArgbInternal(0xAE, 0xEA, 0, MaterialColorCategory.Lime, MaterialColorSerial.NoA700));
			// byte.MaxValue and 0xFF are the same value, 255. Both spellings appear in this
			// palette and give the same component.
			Yellow = new MaterialColorPalette(MaterialColorCategory.Yellow,
				MaterialColor.FromArgbInternal(0xFF, 0xFD, 0xE7, MaterialColorCategory.Yellow, MaterialColorSerial.No50),
				MaterialColor.FromArgbInternal(0xFF, 0xF9, 0xC4, MaterialColorCategory.Yellow, MaterialColorSerial.No100),
				MaterialColor.FromArgbInternal(0xFF, 0xf5, 0x9d, MaterialColorCategory.Yellow, MaterialColorSerial.No200),
				MaterialColor.FromArgbInternal(0xFF, 0xF1, 0x76, MaterialColorCategory.Yellow, MaterialColorSerial.No300),
				MaterialColor.FromArgbInternal(0xFF, 0xEE, 0x58, MaterialColorCategory.Yellow, MaterialColorSerial.No400),
				MaterialColor.FromArgbInternal(0xFF, 0xEB, 0x3B, MaterialColorCategory.Yellow, MaterialColorSerial.No500),
				MaterialColor.FromArgbInternal(0xFD, 0xD8, 0x35, MaterialColorCategory.Yellow, MaterialColorSerial.No600),
				MaterialColor.FromArgbInternal(0xFB, 0xC0, 0x2D, MaterialColorCategory.Yellow, MaterialColorSerial.No700),
				MaterialColor.FromArgbInternal(0xF9, 0xA8, 0x25, MaterialColorCategory.Yellow, MaterialColorSerial.No800),
				MaterialColor.FromArgbInternal(0xF5, 0x7F, 0x17, MaterialColorCategory.Yellow, MaterialColorSerial.No900),
				MaterialColor.FromArgbInternal(0xFF, 0xFF, 0x8D, MaterialColorCategory.Yellow, MaterialColorSerial.NoA100),
				MaterialColor.FromArgbInternal(byte.MaxValue, byte.MaxValue, 0, MaterialColorCategory.Yellow, MaterialColorSerial.NoA200),
				MaterialColor.FromArgbInternal(0xFF, 0xEA, 0, MaterialColorCategory.Yellow, MaterialColorSerial.NoA400),
				MaterialColor.FromArgbInternal(byte.MaxValue, 0xD6, 0, MaterialColorCategory.Yellow, MaterialColorSerial.NoA700));
			// Amber.No500 has blue 7, so its RGBValue is 0xFFC107, with the small blue byte
			// filling the lowest two hex digits as 07.
			Amber = new MaterialColorPalette(MaterialColorCategory.Amber,
				MaterialColor.FromArgbInternal(0xFF, 0xF8, 0xE1, MaterialColorCategory.Amber, MaterialColorSerial.No50),
				MaterialColor.FromArgbInternal(0xFF, 0xEC, 0xB3, MaterialColorCategory.Amber, MaterialColorSerial.No100),
				MaterialColor.FromArgbInternal(0xFF, 0xE0, 130, MaterialColorCategory.Amber, MaterialColorSerial.No200),
				MaterialColor.FromArgbInternal(0xFF, 0xD5, 0x4F, MaterialColorCategory.Amber, MaterialColorSerial.No300),
				MaterialColor.FromArgbInternal(0xFF, 0xCA, 40, MaterialColorCategory.Amber, MaterialColorSerial.No400),
				MaterialColor.FromArgbInternal(0xFF, 0xC1, 7, MaterialColorCategory.Amber, MaterialColorSerial.No500),
				MaterialColor.FromArgbInternal(0xFF, 0xB3, 0, MaterialColorCategory.Amber, MaterialColorSerial.No600),
				MaterialColor.FromArgbInternal(0xFF, 160, 0, MaterialColorCategory.Amber, MaterialColorSerial.No700),
				MaterialColor.FromArgbInternal(0xFF, 0x8F, 0, MaterialColorCategory.Amber, MaterialColorSerial.No800),
				MaterialColor.FromArgbInternal(0xFF, 0x6F, 0, MaterialColorCategory.Amber, MaterialColorSerial.No900),
				MaterialColor.FromArgbInternal(0xFF, 0xE5, 0x7F, MaterialColorCategory.Amber, MaterialColorSerial.NoA100),
				MaterialColor.FromArgbInternal(0xFF, 0xD7, 0x40, MaterialColorCategory.Amber, MaterialColorSerial.NoA200),
				MaterialColor.FromArgbInternal(0xFF, 0xC4, 0, MaterialColorCategory.Amber, MaterialColorSerial.NoA400),
				MaterialColor.FromArgbInternal(0xFF, 0xAB, 0, MaterialColorCategory.Amber, MaterialColorSerial.NoA700));
			// Orange.No600 mixes 0xFB with decimal 140, which is 0x8C, so its RGBValue is
			// 0xFB8C00.
			Orange = new MaterialColorPalette(MaterialColorCategory.Orange,
				MaterialColor.FromArgbInternal(0xFF, 0xF3, 0xE0, MaterialColorCategory.Orange, MaterialColorSerial.No50),
				MaterialColor.FromArgbInternal(0xFF, 0xE0, 0xB2, MaterialColorCategory.Orange, MaterialColorSerial.No100),
				MaterialColor.FromArgbInternal(0xFF, 0xCC, 0x80, MaterialColorCategory.Orange, MaterialColorSerial.No200),
				MaterialColor.FromArgbInternal(0xFF, 0xB7, 0x4D, MaterialColorCategory.Orange, MaterialColorSerial.No300),
				MaterialColor.FromArgbInternal(0xFF, 0xA7, 0x26, MaterialColorCategory.Orange, MaterialColorSerial.No400),
				MaterialColor.FromArgbInternal(0xFF, 0x98, 0, MaterialColorCategory.Orange, MaterialColorSerial.No500),
				MaterialColor.FromArgbInternal(0xFB, 140, 0, MaterialColorCategory.Orange, MaterialColorSerial.No600),
				MaterialColor.FromArgbInternal(0xF5, 0x7C, 0, MaterialColorCategory.Orange, MaterialColorSerial.No700),
				MaterialColor.FromArgbInternal(0xEF, 0x6C, 0, MaterialColorCategory.Orange, MaterialColorSerial.No800),
				MaterialColor.FromArgbInternal(0xE6, 0x51, 0, MaterialColorCategory.Orange, MaterialColorSerial.No900),
				MaterialColor.FromArgbInternal(0xFF, 0xD1, 0x80, MaterialColorCategory.Orange, MaterialColorSerial.NoA100),
				MaterialColor.FromArgbInternal(0xFF, 0xAB, 0x40, MaterialColorCategory.Orange, MaterialColorSerial.NoA200),
				MaterialColor.FromArgbInternal(0xFF, 0x91, 0, MaterialColorCategory.Orange, MaterialColorSerial.NoA400),
				MaterialColor.FromArgbInternal(0xFF, 0x6D, 0, MaterialColorCategory.Orange, MaterialColorSerial.NoA700));
			// DeepOrange.No900 ends in decimal 12, which is 0x0C, so its RGBValue is 0xBF360C.
			DeepOrange = new MaterialColorPalette(MaterialColorCategory.DeepOrange,
				MaterialColor.FromArgbInternal(0xFB, 0xE9, 0xE7, MaterialColorCategory.DeepOrange, MaterialColorSerial.No50),
				MaterialColor.FromArgbInternal(0xFF, 0xCC, 0xBC, MaterialColorCategory.DeepOrange, MaterialColorSerial.No100),
				MaterialColor.FromArgbInternal(0xFF, 0xAB, 0x91, MaterialColorCategory.DeepOrange, MaterialColorSerial.No200),
				MaterialColor.FromArgbInternal(0xFF, 0x8A, 0x65, MaterialColorCategory.DeepOrange, MaterialColorSerial.No300),
				MaterialColor.FromArgbInternal(0xFF, 0x70, 0x43, MaterialColorCategory.DeepOrange, MaterialColorSerial.No400),
				MaterialColor.FromArgbInternal(0xFF, 0x57, 0x22, MaterialColorCategory.DeepOrange, MaterialColorSerial.No500),
				MaterialColor.FromArgbInternal(0xF4, 0x51, 30, MaterialColorCategory.DeepOrange, MaterialColorSerial.No600),
				MaterialColor.FromArgbInternal(230, 0x4A, 0x19, MaterialColorCategory.DeepOrange, MaterialColorSerial.No700),
				MaterialColor.FromArgbInternal(0xD8, 0x43, 0x15, MaterialColorCategory.DeepOrange, MaterialColorSerial.No800),
				MaterialColor.FromArgbInternal(0xBF, 0x36, 12, MaterialColorCategory.DeepOrange, MaterialColorSerial.No900),
				MaterialColor.FromArgbInternal(0xFF, 0x9E, 0x80, MaterialColorCategory.DeepOrange, MaterialColorSerial.NoA100),
				MaterialColor.FromArgbInternal(0xFF, 0x6E, 0x40, MaterialColorCategory.DeepOrange, MaterialColorSerial.NoA200),
				MaterialColor.FromArgbInternal(0xFF, 0x3D, 0, MaterialColorCategory.DeepOrange, MaterialColorSerial.NoA400),
				MaterialColor.FromArgbInternal(0xDD, 0x2C, 0, MaterialColorCategory.DeepOrange, MaterialColorSerial.NoA700));
			// Brown passes only ten colors, so it uses the internal constructor without accent
			// parameters, and NoA100 through NoA700 hold MaterialColor.Empty. Brown.NoA100.IsEmpty
			// is therefore true, while Brown.IsEmpty is false because the category is Brown.
			Brown = new MaterialColorPalette(MaterialColorCategory.Brown,
				MaterialColor.FromArgbInternal(0xEF, 0xEB, 0xE9, MaterialColorCategory.Brown, MaterialColorSerial.No50),
				MaterialColor.FromArgbInternal(0xD7, 0xCC, 200, MaterialColorCategory.Brown, MaterialColorSerial.No100),
				MaterialColor.FromArgbInternal(0xBC, 170, 0xA4, MaterialColorCategory.Brown, MaterialColorSerial.No200),
				MaterialColor.FromArgbInternal(0xA1, 0x88, 0x7F, MaterialColorCategory.Brown, MaterialColorSerial.No300),
				MaterialColor.FromArgbInternal(0x8D, 0x6E, 0x63, MaterialColorCategory.Brown, MaterialColorSerial.No400),
				MaterialColor.FromArgbInternal(0x79, 0x55, 0x48, MaterialColorCategory.Brown, MaterialColorSerial.No500),
				MaterialColor.FromArgbInternal(0x6D, 0x4C, 0x41, MaterialColorCategory.Brown, MaterialColorSerial.No600),
				MaterialColor.FromArgbInternal(0x5D, 0x40, 0x37, MaterialColorCategory.Brown, MaterialColorSerial.No700),
				MaterialColor.FromArgbInternal(0x4E, 0x34, 0x2E, MaterialColorCategory.Brown, MaterialColorSerial.No800),
				MaterialColor.FromArgbInternal(0x3E, 0x27, 0x23, MaterialColorCategory.Brown, MaterialColorSerial.No900));
			// Gray also has ten shades. Gray.No900 is the tenth color argument, built from 0x21,
			// 0x21, 0x21, so its R, G and B are all 0x21.
			Gray = new MaterialColorPalette(MaterialColorCategory.Gray,
				MaterialColor.FromArgbInternal(0xFA, 0xFA, 0xFA, MaterialColorCategory.Gray, MaterialColorSerial.No50),
				MaterialColor.FromArgbInternal(0xF5, 0xF5, 0xF5, MaterialColorCategory.Gray, MaterialColorSerial.No100),
				MaterialColor.FromArgbInternal(0xEE, 0xEE, 0xEE, MaterialColorCategory.Gray, MaterialColorSerial.No200),
				MaterialColor.FromArgbInternal(0xE0, 0xE0, 0xE0, MaterialColorCategory.Gray, MaterialColorSerial.No300),
				MaterialColor.FromArgbInternal(0xBD, 0xBD, 0xBD, MaterialColorCategory.Gray, MaterialColorSerial.No400),
				MaterialColor.FromArgbInternal(0x9E, 0x9E, 0x9E, MaterialColorCategory.Gray, MaterialColorSerial.No500),
				MaterialColor.FromArgbInternal(0x75, 0x75, 0x75, MaterialColorCategory.Gray, MaterialColorSerial.No600),
				MaterialColor.FromArgbInternal(0x61, 0x61, 0x61, MaterialColorCategory.Gray, MaterialColorSerial.No700),
				MaterialColor.FromArgbInternal(0x42, 0x42, 0x42, MaterialColorCategory.Gray, MaterialColorSerial.No800),
				MaterialColor.FromArgbInternal(0x21, 0x21, 0x21, MaterialColorCategory.Gray, MaterialColorSerial.No900));
			// This is the last of the three ten-shade palettes. MaterialColors.GetPalette returns
			// this field for MaterialColorCategory.BlueGray.
			BlueGray = new MaterialColorPalette(MaterialColorCategory.BlueGray,
				MaterialColor.FromArgbInternal(0xEC, 0xEF, 0xF1, MaterialColorCategory.BlueGray, MaterialColorSerial.No50),
				MaterialColor.FromArgbInternal(0xCF, 0xD8, 220, MaterialColorCategory.BlueGray, MaterialColorSerial.No100),
				MaterialColor.FromArgbInternal(0xB0, 190, 0xC5, MaterialColorCategory.BlueGray, MaterialColorSerial.No200),
				MaterialColor.FromArgbInternal(0x90, 0xA4, 0xAE, MaterialColorCategory.BlueGray, MaterialColorSerial.No300),
				MaterialColor.FromArgbInternal(120, 0x90, 0x9C, MaterialColorCategory.BlueGray, MaterialColorSerial.No400),
				MaterialColor.FromArgbInternal(0x60, 0x7D, 0x8B, MaterialColorCategory.BlueGray, MaterialColorSerial.No500),
				MaterialColor.FromArgbInternal(0x54, 110, 0x7A, MaterialColorCategory.BlueGray, MaterialColorSerial.No600),
				MaterialColor.FromArgbInternal(0x45, 90, 100, MaterialColorCategory.BlueGray, MaterialColorSerial.No700),
				MaterialColor.FromArgbInternal(0x37, 0x47, 0x4F, MaterialColorCategory.BlueGray, MaterialColorSerial.No800),
				MaterialColor.FromArgbInternal(0x26, 0x32, 0x38, MaterialColorCategory.BlueGray, MaterialColorSerial.No900));
		}
		/// <summary>
		/// 依照顏色配置顏色實例化結構 <see cref="MaterialColorPalette"/> 的新執行個體
		/// </summary>
		/// <param name="ByNo50">編號 50 的色彩配置</param>
		/// <param name="ByNo100">編號 100 的色彩配置</param>
		/// <param name="ByNo200">編號 200 的色彩配置</param>
		/// <param name="ByNo300">編號 300 的色彩配置</param>
		/// <param name="ByNo400">編號 400 的色彩配置</param>
		/// <param name="ByNo500">編號 500 的色彩配置</param>
		/// <param name="ByNo600">編號 600 的色彩配置</param>
		/// <param name="ByNo700">編號 700 的色彩配置</param>
		/// <param name="ByNo800">編號 800 的色彩配置</param>
		/// <param name="ByNo900">編號 900 的色彩配置</param>
		/// <param name="ByNoA100">編號 A100 的色彩配置</param>
		/// <param name="ByNoA200">編號 A200 的色彩配置</param>
		/// <param name="ByNoA400">編號 A400 的色彩配置</param>
		/// <param name="ByNoA700">編號 A700 的色彩配置</param>
		public MaterialColorPalette(MaterialColor ByNo50, MaterialColor ByNo100, MaterialColor ByNo200, MaterialColor ByNo300, MaterialColor ByNo400, MaterialColor ByNo500, MaterialColor ByNo600, MaterialColor ByNo700, MaterialColor ByNo800, MaterialColor ByNo900, MaterialColor ByNoA100, MaterialColor ByNoA200, MaterialColor ByNoA400, MaterialColor ByNoA700) {
			// The public constructors always tag the palette Custom, whatever categories the
			// passed colors carry. MaterialColors.GetPalette throws for Custom, so the standard
			// lookups never return a palette built here. Each passed color's own GetLightVariant
			// and GetDarkVariant still go through the standard palette of that color's category.
			_Category = MaterialColorCategory.Custom;
			_No50 = ByNo50;
			_No100 = ByNo100;
			_No200 = ByNo200;
			_No300 = ByNo300;
			_No400 = ByNo400;
			_No500 = ByNo500;
			_No600 = ByNo600;
			_No700 = ByNo700;
			_No800 = ByNo800;
			_No900 = ByNo900;
			_NoA100 = ByNoA100;
			_NoA200 = ByNoA200;
			_NoA400 = ByNoA400;
			_NoA700 = ByNoA700;
			// In a struct constructor every field must be assigned before an instance method is
			// called, so Initialize comes after all fifteen assignments.
			Initialize();
		}
		/// <summary>
		/// 依照顏色配置顏色實例化結構 <see cref="MaterialColorPalette"/> 的新執行個體
		/// </summary>
		/// <param name="ByNo50">編號 50 的色彩配置</param>
		/// <param name="ByNo100">編號 100 的色彩配置</param>
		/// <param name="ByNo200">編號 200 的色彩配置</param>
		/// <param name="ByNo300">編號 300 的色彩配置</param>
		/// <param name="ByNo400">編號 400 的色彩配置</param>
		/// <param name="ByNo500">編號 500 的色彩配置</param>
		/// <param name="ByNo600">編號 600 的色彩配置</param>
		/// <param name="ByNo700">編號 700 的色彩配置</param>
		/// <param name="ByNo800">編號 800 的色彩配置</param>
		/// <param name="ByNo900">編號 900 的色彩配置</param>
		public MaterialColorPalette(MaterialColor ByNo50, MaterialColor ByNo100, MaterialColor ByNo200, MaterialColor ByNo300, MaterialColor ByNo400, MaterialColor ByNo500, MaterialColor ByNo600, MaterialColor ByNo700, MaterialColor ByNo800, MaterialColor ByNo900) {
			// The ten-shade public form is also tagged Custom, and its accent slots are filled
			// with MaterialColor.Empty below.
			_Category = MaterialColorCategory.Custom;
			_No50 = ByNo50;
			_No100 = ByNo100;
			_No200 = ByNo200;
			_No300 = ByNo300;
			_No400 = ByNo400;
			_No500 = ByNo500;
			_No600 = ByNo600;
			_No700 = ByNo700;
			_No800 = ByNo800;
			_No900 = ByNo900;
			// The accent slots must still be assigned before Initialize is called.
			// MaterialColor.Empty gives colors whose IsEmpty is true, so NoA100 through NoA700
			// read as empty on this palette.
			_NoA100 = MaterialColor.Empty;
			_NoA200 = MaterialColor.Empty;
			_NoA400 = MaterialColor.Empty;
			_NoA700 = MaterialColor.Empty;
			Initialize();
		}
		/// <summary>
		/// The static constructor uses this for the sixteen families that have accents. Unlike the
		/// public form, it keeps the given category, so IsEmpty is false for any category other
		/// than None.
		/// </summary>
		internal MaterialColorPalette(MaterialColorCategory ByCategory, MaterialColor ByNo50, MaterialColor ByNo100, MaterialColor ByNo200, MaterialColor ByNo300, MaterialColor ByNo400, MaterialColor ByNo500, MaterialColor ByNo600, MaterialColor ByNo700, MaterialColor ByNo800, MaterialColor ByNo900, MaterialColor ByNoA100, MaterialColor ByNoA200, MaterialColor ByNoA400, MaterialColor ByNoA700) {
			_Category = ByCategory;
			_No50 = ByNo50;
			_No100 = ByNo100;
			_No200 = ByNo200;
			_No300 = ByNo300;
			_No400 = ByNo400;
			_No500 = ByNo500;
			_No600 = ByNo600;
			_No700 = ByNo700;
			_No800 = ByNo800;
			_No900 = ByNo900;
			_NoA100 = ByNoA100;
			_NoA200 = ByNoA200;
			_NoA400 = ByNoA400;
			_NoA700 = ByNoA700;
			Initialize();
		}
		/// <summary>
		/// Used for Brown, Gray and BlueGray. It is the same as the fourteen-color internal form
		/// except that the four accent slots are set to MaterialColor.Empty.
		/// </summary>
		internal MaterialColorPalette(MaterialColorCategory ByCategory, MaterialColor ByNo50, MaterialColor ByNo100, MaterialColor ByNo200, MaterialColor ByNo300, MaterialColor ByNo400, MaterialColor ByNo500, MaterialColor ByNo600, MaterialColor ByNo700, MaterialColor ByNo800, MaterialColor ByNo900) {
			_Category = ByCategory;
			_No50 = ByNo50;
			_No100 = ByNo100;
			_No200 = ByNo200;
			_No300 = ByNo300;
			_No400 = ByNo400;
			_No500 = ByNo500;
			_No600 = ByNo600;
			_No700 = ByNo700;
			_No800 = ByNo800;
			_No900 = ByNo900;
			_NoA100 = MaterialColor.Empty;
			_NoA200 = MaterialColor.Empty;
			_NoA400 = MaterialColor.Empty;
			_NoA700 = MaterialColor.Empty;

			Initialize();
		}
		/// <summary>
		/// Called as the final step of each of the four constructors, after every field has a
		/// value.
		/// </summary>
		private void Initialize() {

		}
		/// <summary>
		/// 取得指定顏色編號的深章節套件
		/// </summary>
		/// <param name="BySerial">顏色編號</param>
		/// <returns>顯示輸入顏色編號的深章節套件</returns>
		public MaterialColor GetDarkVariantColor(MaterialColorSerial BySerial) {
			// The serial is stepped first and then looked up in this same palette. At the ends there
			// is no step: the dark variant of No900 is None, which gives an empty color.
			MaterialColorSerial lDarkSerial = MaterialColors.GetDarkVariantColorSerial(BySerial);

			// The lookup uses this palette's own slots, so on a Custom palette the darker shade
			// comes from the colors passed to its constructor, not from a standard palette.
			return GetColor(lDarkSerial);
		}
		/// <summary>
		/// 取得指定顏色編號的淺章節套件
		/// </summary>
		/// <param name="BySerial">顏色編號</param>
		/// <returns>顯示輸入顏色編號的淺章節套件</returns>
		public MaterialColor GetLightVariantColor(MaterialColorSerial BySerial) {
			// Stepping lighter from No50 gives None, and so an empty color, because there is no
			// shade below it.
			MaterialColorSerial lLightSerial = MaterialColors.GetLightVariantColorSerial(BySerial);

			// As with the dark variant, the result depends only on the stepped serial and this
			// palette's slots. The serial tags stored on the colors are not read.
			return GetColor(lLightSerial);
		}
		/// <summary>
		/// 取得指定顏色編號的色彩套件
		/// </summary>
		/// <param name="BySerial">顏色編號</param>
		/// <returns>顯示輸入顏色編號的色彩套件</returns>
		public MaterialColor GetColor(MaterialColorSerial BySerial) {
			// None and Custom do not name a stored shade, so they give an empty color instead of
			// throwing. Any value that matches none of the cases, such as a combination of flags,
			// reaches the default branch and throws InvalidOperationException.
			MaterialColor retVal;

			if (BySerial == MaterialColorSerial.None || BySerial == MaterialColorSerial.Custom)
				retVal = MaterialColor.Empty;
			else if ((BySerial & MaterialColorSerial.Additional) == MaterialColorSerial.Additional)
				retVal = MaterialColor.Empty;
			else
				switch (BySerial) {
						// Each case returns the property for that slot, which copies the stored
						// MaterialColor. For example, Red.GetColor(MaterialColorSerial.No300)
						// yields the color built from 0xE5, 0x73, 0x73.
						case MaterialColorSerial.No50:
							retVal = No50;
							break;
						case MaterialColorSerial.No100:
							retVal = No100;
							break;
						case MaterialColorSerial.No200:
							retVal = No200;
							break;
						case MaterialColorSerial.No300:
							retVal = No300;
							break;
						case MaterialColorSerial.No400:
							retVal = No400;
							break;
						case MaterialColorSerial.No500:
							retVal = No500;
							break;
						case MaterialColorSerial.No600:
							retVal = No600;
							break;
						case MaterialColorSerial.No700:
							retVal = No700;
							break;
						case MaterialColorSerial.No800:
							retVal = No800;
							break;
						case MaterialColorSerial.No900:
							retVal = No900;
							break;
						case MaterialColorSerial.NoA100:
							retVal = NoA100;
							break;
						case MaterialColorSerial.NoA200:
							retVal = NoA200;
							break;
						case MaterialColorSerial.NoA400:
							retVal = NoA400;
							break;
						case MaterialColorSerial.NoA700:
							retVal = NoA700;
							break;
						default:
							// The message includes the serial's ToString text so the rejected
							// value can be seen.
							throw new InvalidOperationException("無法取得編號為 '" + BySerial.ToString() + "' 的色彩");

				}

			// retVal is assigned on every path that does not throw, so this single return gives
			// either a stored shade or MaterialColor.Empty.
			return retVal;
		}
		/// <summary>
		/// 判斷此實例是否為未使用的實例
		/// </summary>
		public bool IsEmpty {
			// This reads only the category, not the colors. A palette built with a public
			// constructor is tagged Custom, so it is never empty here, even if every color passed
			// was MaterialColor.Empty.
			get {
				// A default(MaterialColorPalette) value has all fields zero, so its category is
				// None and this returns true.
				if (_Category == MaterialColorCategory.None)
					return true;
				else
					return false;
			}
		}
		/// <summary>
		/// 取得編號 50 的顏色
		/// </summary>
		public MaterialColor No50 => _No50;
		/// <summary>
		/// 取得編號 100 的顏色
		/// </summary>
		public MaterialColor No100 => _No100;
		/// <summary>
		/// 取得編號 200 的顏色
		/// </summary>
		public MaterialColor No200 => _No200;
		/// <summary>
		/// 取得編號 300 的顏色
		/// </summary>
		public MaterialColor No300 => _No300;
		/// <summary>
		/// 取得編號 400 的顏色
		/// </summary>
		public MaterialColor No400 => _No400;
		/// <summary>
		/// 取得編號 500 的顏色
		/// </summary>
		public MaterialColor No500 => _No500;
		/// <summary>
		/// 取得編號 600 的顏色
		/// </summary>
		public MaterialColor No600 => _No600;
		/// <summary>
		/// 取得編號 700 的顏色
		/// </summary>
		public MaterialColor No700 => _No700;
		/// <summary>
		/// 取得編號 800 的顏色
		/// </summary>
		public MaterialColor No800 => _No800;
		/// <summary>
		/// 取得編號 900 的顏色
		/// </summary>
		public MaterialColor No900 => _No900;
		/// <summary>
		/// 取得編號 A100 的顏色
		/// </summary>
		public MaterialColor NoA100 => _NoA100;
		/// <summary>
		/// 取得編號 A200 的顏色
		/// </summary>
		public MaterialColor NoA200 => _NoA200;
		/// <summary>
		/// 取得編號 A400 的顏色
		/// </summary>
		public MaterialColor NoA400 => _NoA400;
		/// <summary>
		/// 取得編號 A700 的顏色
		/// </summary>
		public MaterialColor NoA700 => _NoA700;
	}
}
