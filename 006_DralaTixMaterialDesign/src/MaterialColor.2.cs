using System.Drawing;

namespace DralaTix.MaterialDesign {
	/// <summary>
	/// 代表 Material Design 的顏色
	/// </summary>
	public struct MaterialColor {
		/// <summary>
		/// 建立新的實例
		/// </summary>
		/// <param name="BySourceColor">基礎顏色</param>
		/// <param name="ByCategory">色彩類別</param>
		/// <param name="BySerial">色彩編號</param>
		public MaterialColor(Color BySourceColor, MaterialColorCategory ByCategory, MaterialColorSerial BySerial) {
			// Holds the underlying color together with the category and serial that identify where
			// it sits in a palette. The lighter and darker variants are looked up through these
			// two values, not computed from the RGB values.
			_SourceColor = BySourceColor;
			_Category = ByCategory;
			_Serial = BySerial;

			Initialize();
		}

		private MaterialColorCategory _Category;
		private MaterialColorSerial _Serial;
		private Color _SourceColor;

		internal static MaterialColor FromArgbInternal(byte ByRed, byte ByGreen, byte ByBlue, MaterialColorCategory ByCategory, MaterialColorSerial BySerial) {
			// The three-byte overload gives an opaque color, with alpha set to 255 by
			// Color.FromArgb.
			Color lColor = Color.FromArgb(ByRed, ByGreen, ByBlue);

			return new MaterialColor(lColor, ByCategory, BySerial);
		}
		internal static MaterialColor FromArgbInternal(byte ByAlpha, byte ByRed, byte ByGreen, byte ByBlue, MaterialColorCategory ByCategory, MaterialColorSerial BySerial) {
			Color lColor = Color.FromArgb(ByAlpha, ByRed, ByGreen, ByBlue);

			return new MaterialColor(lColor, ByCategory, BySerial);
		}
		private void Initialize() {
		}
		/// <summary>
		/// 透過色彩譜系取得淺色的變體
		/// </summary>
		/// <returns>癡癡譜系所代表的 <see cref="MaterialColor"/> 色彩實例</returns>
		public MaterialColor GetLightVariant() {
			// Resolves through the standard swatch for this color's category. For a Custom or None
			// category, GetPalette throws ArgumentException.
			MaterialColorSerial lSerial = MaterialColors.GetLightVariantColorSerial(_Serial);

			return MaterialColors.GetColor(_Category, lSerial);
		}
		/// <summary>
		/// 透過色彩譜系取得深色的變體
		/// </summary>
		/// <returns>癡癡譜系所代表的 <see cref="MaterialColor"/> 色彩實例</returns>
		public MaterialColor GetDarkVariant() {
			MaterialColorSerial lSerial = MaterialColors.GetDarkVariantColorSerial(_Serial);

			return MaterialColors.GetColor(_Category, lSerial);
		}
		/// <summary>
		/// 取得顯示此顏色的名稱(14位數字)
		/// </summary>
		/// <returns>顯示此顏色的名稱</returns>
		public string Name => _Category.ToString() + ((int)_Serial).ToString("d6");
		/// <summary>
		/// 取得色彩的範疇
		/// </summary>
		public MaterialColorCategory Category => _Category;
		/// <summary>
		/// 取得色彩的譜系
		/// </summary>
		public MaterialColorSerial Serial => _Serial;
		/// <summary>
		/// 取得色彩的六位元十六進制表示法(Alpha值以外)
		/// </summary>
		public int RGBValue => _SourceColor.ToArgb() & 0x00ffffff;
		/// <summary>
		/// 取得色彩的紅色元件
		/// </summary>
		public int R => _SourceColor.R;
		/// <summary>
		/// 取得色彩的綠色元件
		/// </summary>
		public int G => _SourceColor.G;
		/// <summary>
		/// 取得色彩的藍色元件
		/// </summary>
		public int B => _SourceColor.B;
		/// <summary>
		/// 取得色值的型態
		/// </summary>
		public KnownColor KnownColor => _SourceColor.ToKnownColor();
		/// <summary>
		/// 取得是否為未初始化的色彩
		/// </summary>
		public bool IsEmpty {
			get {
				// A color with no underlying source color counts as empty whatever its category
				// and serial. Otherwise, only the None category combined with No0 counts as empty.
				if (_SourceColor.IsEmpty)
					return true;

				if (_Category == MaterialColorCategory.None) {
					if (_Serial == MaterialColorSerial.No0)
						return true;
					else
						return false;
				}

				return false;
			}
		}
		/// <summary>
		/// 取得此色彩的 Alpha 元件
		/// </summary>
		public byte A => _SourceColor.A;
		/// <summary>
		/// 取得一個空白的顏色物件
		/// </summary>
		public static MaterialColor Empty { get; } = new MaterialColor(Color.Empty, MaterialColorCategory.None, MaterialColorSerial.No0);
	}
}
