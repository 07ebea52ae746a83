using System;

namespace DralaTix.MaterialDesign {
	/// <summary>
	/// <para>代表 Material Design 中定義的顏色</para>
	/// <para>資料預設為 Material Design 譜系</para>
	/// </summary>
	public static partial class MaterialColors {
		/// <summary>
		/// 取得指定顏色類型的顏色配置
		/// </summary>
		/// <param name="ByColor">顏色類型</param>
		/// <returns>指定顏色類型所相對應的 Material Design 譜系顏色配置</returns>
		public static MaterialColorPalette GetPalette(MaterialColorCategory ByColor) {
			// Maps each standard category to its static swatch. None, Custom and any combined flag
			// value have no swatch and throw ArgumentException.
			switch (ByColor) {
				case MaterialColorCategory.Red:
					return MaterialColorPalette.Red;
				case MaterialColorCategory.Pink:
					return MaterialColorPalette.Pink;
				case MaterialColorCategory.Purple:
					return MaterialColorPalette.Purple;
				case MaterialColorCategory.DeepPurple:
					return MaterialColorPalette.DeepPurple;
				case MaterialColorCategory.Indigo:
					return MaterialColorPalette.Indigo;
				case MaterialColorCategory.Blue:
					return MaterialColorPalette.Blue;
				case MaterialColorCategory.LightBlue:
					return MaterialColorPalette.LightBlue;
				case MaterialColorCategory.Cyan:
					return MaterialColorPalette.Cyan;
				case MaterialColorCategory.Teal:
					return MaterialColorPalette.Teal;
				case MaterialColorCategory.Green:
					return MaterialColorPalette.Green;
				case MaterialColorCategory.LightGreen:
					return MaterialColorPalette.LightGreen;
				case MaterialColorCategory.Lime:
					return MaterialColorPalette.Lime;
				case MaterialColorCategory.Yellow:
					return MaterialColorPalette.Yellow;
				case MaterialColorCategory.Amber:
					return MaterialColorPalette.Amber;
				case MaterialColorCategory.Orange:
					return MaterialColorPalette.Orange;
				case MaterialColorCategory.DeepOrange:
					return MaterialColorPalette.DeepOrange;
				case MaterialColorCategory.Brown:
					return MaterialColorPalette.Brown;
				case MaterialColorCategory.Gray:
					return MaterialColorPalette.Gray;
				case MaterialColorCategory.BlueGray:
					return MaterialColorPalette.BlueGray;
				default:
					throw new ArgumentException("沒有指定顏色類型'" + ByColor.ToString() + "'所對應的顏色配置", nameof(ByColor));
			}
		}
		/// <summary>
		/// 取得指定顏色編號的標準顏色
		/// </summary>
		/// <param name="ByColor">顏色類型</param>
		/// <param name="BySerial">顏色編號</param>
		/// <returns>指定顏色編號的標準顏色</returns>
		public static MaterialColor GetColor(MaterialColorCategory ByColor, MaterialColorSerial BySerial) {
			// Throws for categories without a standard swatch before the serial is looked at.
			MaterialColorPalette lPalette = GetPalette(ByColor);

			return lPalette.GetColor(BySerial);
		}
		/// <summary>
		/// 取得指定顏色編號的深章節套件
		/// </summary>
		/// <param name="ByColor">顏色類型</param>
		/// <param name="BySerial">顏色編號</param>
		/// <returns>顯示輸入顏色編號的深章節套件</returns>
		public static MaterialColor GetDarkVariantColor(MaterialColorCategory ByColor, MaterialColorSerial BySerial) {
			MaterialColorPalette lPalette = GetPalette(ByColor);
			MaterialColorSerial lDarkSerial = GetDarkVariantColorSerial(BySerial);

			return lPalette.GetColor(lDarkSerial);
		}
		/// <summary>
		/// 取得指定顏色編號的淺章節套件
		/// </summary>
		/// <param name="ByColor">顏色類型</param>
		/// <param name="BySerial">顏色編號</param>
		/// <returns>顯示輸入顏色編號的淺章節套件</returns>
		public static MaterialColor GetLightVariantColor(MaterialColorCategory ByColor, MaterialColorSerial BySerial) {
			MaterialColorPalette lPalette = GetPalette(ByColor);
			MaterialColorSerial lLightSerial = GetLightVariantColorSerial(BySerial);

			return lPalette.GetColor(lLightSerial);
		}
		// Left out of the build: these steps shift the [Flags] numbering of MaterialColorSerial.cs,
		// which is left out too; MaterialColors.cs steps the numbering that is built.
#if FLAG_COLOR_SERIALS
		/// <summary>
		/// 取得參數指定的顏色編號的深章節顏色編號
		/// </summary>
		/// <param name="BySerial">顏色編號</param>
		/// <returns>參數指定的顏色編號的深章節顏色編號</returns>
		public static MaterialColorSerial GetDarkVariantColorSerial(MaterialColorSerial BySerial) {
			MaterialColorSerial retVal;

			// Serials are single bits in shade order (No50 = 1, No100 = 2 … No900 = 512), so one
			// left shift moves one shade darker. For example, No500 (32) << 1 = 64 = No600. Accent
			// serials, Custom and No900 are returned unchanged so the shift can never land on the
			// Custom or Additional bits.
			if ((BySerial & MaterialColorSerial.Additional) == MaterialColorSerial.Additional) {
				//沒有額外的 A 色彩深變體
				retVal = BySerial;
			} else if (BySerial == MaterialColorSerial.Custom) {
				retVal = BySerial;
			} else if (BySerial == MaterialColorSerial.No900) {
				retVal = MaterialColorSerial.No900;
			} else {
				// No0 stays No0 here, because 0 << 1 = 0.
				retVal = (MaterialColorSerial)((int)BySerial << 1);
			}

			return retVal;
		}
		/// <summary>
		/// 取得參數指定的顏色編號的淺章節顏色編號
		/// </summary>
		/// <param name="BySerial">顏色編號</param>
		/// <returns>參數指定的顏色編號的淺章節顏色編號</returns>
		public static MaterialColorSerial GetLightVariantColorSerial(MaterialColorSerial BySerial) {
			MaterialColorSerial retVal;

			// One right shift moves one shade lighter. For example, No500 (32) >> 1 = 16 = No400.
			// No50 is returned as is so that 1 >> 1 does not become No0.
			if ((BySerial & MaterialColorSerial.Additional) == MaterialColorSerial.Additional) {
				//沒有額外的顏色淺變體
				retVal = BySerial;
			} else if (BySerial == MaterialColorSerial.Custom) {
				retVal = BySerial;
			} else if (BySerial == MaterialColorSerial.No50) {
				retVal = BySerial;
			} else {
				retVal = (MaterialColorSerial)((int)BySerial >> 1);
			}

			return retVal;
		}
#endif
	}
}
