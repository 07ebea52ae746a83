using System;

namespace DralaTix.MaterialDesign {
	/// <summary>
	/// 代表 Material Design 色彩的範疇
	/// </summary>
	[Flags()]
	public enum MaterialColorCategory {
		/// <summary>
		/// 沒有範疇
		/// </summary>
		None = 0,
		/// <summary>
		/// 紅色
		/// </summary>
		Red = 0x1,
		/// <summary>
		/// 粉紅色
		/// </summary>
		Pink = Red << 1,
		/// <summary>
		/// 紫色
		/// </summary>
		Purple = Pink << 1,
		/// <summary>
		/// 深紫色
		/// </summary>
		DeepPurple = Purple << 1,
		/// <summary>
		/// 靛色
		/// </summary>
		Indigo = DeepPurple << 1,
		/// <summary>
		/// 藍色
		/// </summary>
		Blue = Indigo << 1,
		/// <summary>
		/// 淺藍色
		/// </summary>
		LightBlue = Blue << 1,
		/// <summary>
		/// 青色
		/// </summary>
		Cyan = LightBlue << 1,
		/// <summary>
		/// 藍綠色
		/// </summary>
		Teal = Cyan << 1,
		/// <summary>
		/// 綠色
		/// </summary>
		Green = Teal << 1,
		/// <summary>
		/// 淺綠色
		/// </summary>
		LightGreen = Green << 1,
		/// <summary>
		/// 萊姆色
		/// </summary>
		Lime = LightGreen << 1,
		/// <summary>
		/// 黃色
		/// </summary>
		Yellow = Lime << 1,
		/// <summary>
		/// 琥珀色
		/// </summary>
		Amber = Yellow << 1,
		/// <summary>
		/// 橙色
		/// </summary>
		Orange = Amber << 1,
		/// <summary>
		/// 深橙色
		/// </summary>
		DeepOrange = Orange << 1,
		/// <summary>
		/// 棕色
		/// </summary>
		Brown = DeepOrange << 1,
		/// <summary>
		/// 灰色
		/// </summary>
		Gray = Brown << 1,
		/// <summary>
		/// 藍灰色
		/// </summary>
		BlueGray = Gray << 1,
		/// <summary>
		/// 自訂的色彩
		/// </summary>
		Custom
	}
}
