using System;

namespace DralaTix.MaterialDesign {
	/// <summary>
	/// 代表 Material Design 色彩的譜系
	/// </summary>
	[Flags()]
	public enum MaterialColorSerial {
		/// <summary>
		/// 沒有指定色彩
		/// </summary>
		No0 = 0,
		/// <summary>
		/// 50 表示最淺的色調，A100 則是強化色彩的最淺色調
		/// </summary>
		No50 = 0x1,
		/// <summary>
		/// 100 表示強烈的、彩色的淺色調，A200 與A400 則是強化色彩的淺色調
		/// </summary>
		No100 = No50 << 1,
		/// <summary>
		/// 200 彩色的淺色調
		/// </summary>
		No200 = No100 << 1,
		/// <summary>
		/// 300 彩色的淺色調
		/// </summary>
		No300 = No200 << 1,
		/// <summary>
		/// 400 表示主要強烈的、彩色的色調
		/// </summary>
		No400 = No300 << 1,
		/// <summary>
		/// 500 表示主色調
		/// </summary>
		No500 = No400 << 1,
		/// <summary>
		/// 600 代表色彩強烈且色調深
		/// </summary>
		No600 = No500 << 1,
		/// <summary>
		/// 700 代表色彩強烈且色調深
		/// </summary>
		No700 = No600 << 1,
		/// <summary>
		/// 色彩深層的色調
		/// </summary>
		No800 = No700 << 1,
		/// <summary>
		/// 色彩深層的色調
		/// </summary>
		No900 = No800 << 1,
		/// <summary>
		/// 自訂的色彩
		/// </summary>
		Custom = No900 << 1,
		/// <summary>
		/// 標示這個列舉為額外的顏色譜系
		/// </summary>
		Additional = Custom << 1,
		/// <summary>
		/// 50 表示最淺的色調，A100 則是強化色彩的最淺色調
		/// </summary>
		/// <remarks>強化的顏色編號</remarks>
		NoA100 = Additional | No50,
		/// <summary>
		/// 強化 100 表示強烈的、彩色的淺色調，A200 與A400 則是強化色彩的淺色調
		/// </summary>
		/// <remarks>強化的顏色編號</remarks>
		NoA200 = Additional | No100,
		/// <summary>
		/// 強化 200 彩色的淺色調
		/// </summary>
		/// <remarks>強化的顏色編號</remarks>
		NoA400 = Additional | No200,
		/// <summary>
		/// 強化 400 表示主要強烈的、彩色的色調
		/// </summary>
		/// <remarks>強化的顏色編號</remarks>
		NoA700 = Additional | No400
	}
}
