using System.Security.Cryptography;
using System.ComponentModel.Design;

// [說明: 日期系統]
namespace DralaTix.DateSystem
{
	#region 引發後取代事件時參數

	/// <summary>
	/// 引發後取代事件時參數
	/// </summary>
	internal sealed class PatternOrderChangedEventArgs
	{
		#region  宣告私用實體變數

		/// <summary>
		/// These fields are written only in the constructor and have no setters, so an instance
		/// keeps the order values it was built with for its whole life.
		/// </summary>
		private int _OriginOrder;
		/// <summary>
		/// No range check is made here. NewOrder may equal OriginOrder, be negative, or lie past
		/// the number of parts; any such value is stored as given.
		/// </summary>
		private int _NewOrder;
		/// <summary>
		/// This is the DateTimePartialContent whose part order changed.
		/// </summary>
		private DateTimePartialContent _PartialContent;

		#endregion
		
		#region  實作 PatternOrderChangedEventArgs 的新執行個體

		/// <summary>
		/// 實作 PatternOrderChangedEventArgs 的新執行個體
		/// </summary>
		/// <param name="ByOriginOrder">參數: 改變前順序</param>
		/// <param name="ByNewOrder">參數: 改變後順序</param>
		/// <param name="ByPartialContent">參數: 日期時間類別</param>
		public PatternOrderChangedEventArgs(int ByOriginOrder, int ByNewOrder, DateTimePartialContent ByPartialContent)
		{
			// The constructor runs no validation. A handler that needs a valid order must check it
			// itself.
			_OriginOrder = ByOriginOrder;
			_NewOrder = ByNewOrder;
			// A null ByPartialContent is accepted and stored, so PartialContent may return null.
			_PartialContent = ByPartialContent;
		}

		#endregion

		#region  讀取實體變數

		/// <summary>
		/// 讀取實體變數: 改變前順序
		/// </summary>
		public int OriginOrder
		{
			// This is the order before the change. Handlers can compare it with NewOrder to find
			// how far the part moved.
			get { return _OriginOrder; }
		}

		/// <summary>
		/// 讀取實體變數: 改變後順序
		/// </summary>
		public int NewOrder
		{
			get { return _NewOrder; }
		}

		/// <summary>
		/// 讀取實體變數: 日期時間類別
		/// </summary>
		public DateTimePartialContent PartialContent
		{
			// This returns exactly the value passed to the constructor, including null.
			get { return _PartialContent; }
		}

		#endregion
	}
	#endregion

	#region 引發後取代事件時參數

	/// <summary>
	/// 引發後取代事件時參數
	/// </summary>
	internal sealed class SeparatorChangedEventArgs
	{
		#region  宣告私用實體變數

		/// <summary>
		/// These fields are also set only in the constructor and are read-only afterward. Both
		/// separator values are therefore fixed once the instance is raised.
		/// </summary>
		private string _OriginSeparator;
		/// <summary>
		/// The separator is a string, not a single char, so it may hold several characters, be
		/// empty, or be null.
		/// </summary>
		private string _NewSeparator;
		/// <summary>
		/// This is the DateTimePartialContent whose separator changed.
		/// </summary>
		private DateTimePartialContent _PartialContent;

		#endregion

		#region  實作 SeparatorChangedEventArgs 的新執行個體

		/// <summary>
		/// 實作 SeparatorChangedEventArgs 的新執行個體
		/// </summary>
		/// <param name="ByOriginSeparator">參數: 改變前連接字串</param>
		/// <param name="ByNewSeparator">參數: 改變後連接字串</param>
		/// <param name="ByPartialContent">參數: 日期時間類別</param>
		public SeparatorChangedEventArgs(string ByOriginSeparator, string ByNewSeparator, DateTimePartialContent ByPartialContent)
		{
			// Neither separator string is checked or trimmed. A handler that compares
			// OriginSeparator with NewSeparator sees the raw values, so an empty string and null
			// stay distinct.
			_OriginSeparator = ByOriginSeparator;
			_NewSeparator = ByNewSeparator;
			// A null ByPartialContent is stored as is, just as in PatternOrderChangedEventArgs.
			_PartialContent = ByPartialContent;
		}

		#endregion

		#region  讀取實體變數

		/// <summary>
		/// 讀取實體變數: 改變前連接字串
		/// </summary>
		public string OriginSeparator
		{
			// This is the separator in effect before the change. It may be null or empty.
			get { return _OriginSeparator; }
		}

		/// <summary>
		/// 讀取實體變數: 改變後連接字串
		/// </summary>
		public string NewSeparator
		{
			// This is the separator after the change. It is taken as given and may equal
			// OriginSeparator.
			get { return _NewSeparator; }
		}

		/// <summary>
		/// 讀取實體變數: 日期時間類別
		/// </summary>
		public DateTimePartialContent PartialContent
		{
			get { return _PartialContent; }
		}

		#endregion
	}
	#endregion
}

#region 命名空間子區: DralaTix

namespace DralaTix
{
	#region 計算年齡時所根據的模式

	/// <summary>
	/// 計算年齡時所根據的模式
	/// </summary>
	public enum AgeCalculateMode
	{
		/// <summary>
		/// 以真正差值為計算基礎
		/// </summary>
		RealAge,

		/// <summary>
		/// 計算虛歲
		/// </summary>
		NominalAge,

		/// <summary>
		/// 不追究，根據名目數值計算之
		/// </summary>
		NominalAge2,
	}

	#endregion

	#region 年齡表達樣式

	/// <summary>
	/// 年齡表達樣式
	/// </summary>
	public enum AgeExpressStyle
	{
		/// <summary>
		/// 不設定
		/// </summary>
		None = 0,

		/// <summary>
		/// 以年齡表達 (例: 78歲)
		/// </summary>
		OfAge = 1,

		/// <summary>
		/// 以年齡加上月份來表達 (例: 78歲 4個月)
		/// </summary>
		OfAgeAndMonth = 2,
	}

	#endregion

	#region 判斷布林樣式列舉

	/// <summary>
	/// 判斷布林樣式列舉
	/// </summary>
	public enum BooleanAssessStyle
	{
		/// <summary>
		/// 以正常的 True/False 顯示
		/// </summary>
		[EnumMemberInfo("以正常的 True/False 顯示", "Normal", Language.Default)]
		Normal = 0,

		/// <summary>
		/// 以 T 代表 True，以 F 代表 False 顯示
		/// </summary>
		[EnumMemberInfo("以 T 代表 True，以 F 代表 False 顯示", "TorF", Language.Default)]
		TorF,

		/// <summary>
		/// 以 Yes 代表 True，以 No 代表 False 顯示
		/// </summary>
		[EnumMemberInfo("以 Yes 代表 True，以 No 代表 False 顯示", "YesOrNo", Language.Default)]
		YesOrNo,

		/// <summary>
		/// 以 Y 代表 True，以 N 代表 False 顯示
		/// </summary>
		[EnumMemberInfo("以 Y 代表 True，以 N 代表 False 顯示", "YorN", Language.Default)]
		YorN,

		/// <summary>
		/// 以 1 代表 True，以 0 代表 False 顯示
		/// </summary>
		[EnumMemberInfo("以 1 代表 True，以 0 代表 False 顯示", "OneOrZero", Language.Default)]
		OneOrZero,

		/// <summary>
		/// 以 Enable 代表 True，以 Disable 代表 False 顯示
		/// </summary>
		[EnumMemberInfo("以 Enable 代表 True，以 Disable 代表 False 顯示", "EnableOrDisable", Language.Default)]
		EnableOrDisable,

		/// <summary>
		/// 以 E 代表 True，以 D 代表 False 顯示
		/// </summary>
		[EnumMemberInfo("以 E 代表 True，以 D 代表 False 顯示", "EorD", Language.Default)]
		EorD,

		/// <summary>
		/// 以 On 代表 True，以 Off 代表 False 顯示
		/// </summary>
		[EnumMemberInfo("以 On 代表 True，以 Off 代表 False 顯示", "OnOrOff", Language.Default)]
		OnOrOff
	}
	#endregion

	#region 字元類別列舉

	/// <summary>
	/// 字元類別列舉
	/// </summary>
	public enum CharCategory
	{
		/// <summary>
		/// 不設定
		/// </summary>
		None = 0,

		/// <summary>
		/// 控制字元
		/// </summary>
		Control = 1000,

		/// <summary>
		/// ASCII 控制字元
		/// </summary>
		ControlChars = 1004,

		/// <summary>
		/// 西歐控制字元
		/// </summary>
		Latin1ControlChars = 1016,

		/// <summary>
		/// 符號
		/// </summary>
		Symbol = 2000,

		/// <summary>
		/// 標點符號或符號
		/// </summary>
		PunctuationOrSymbol = 2036,

		/// <summary>
		/// 空白
		/// </summary>
		Space = 2046,

		/// <summary>
		/// 西歐標點符號或符號
		/// </summary>
		Latin1PunctuationOrSymbol = 2008,

		/// <summary>
		/// 數字
		/// </summary>
		Number = 3000,

		/// <summary>
		/// 十進位數字
		/// </summary>
		DecimalDigitNumber = 3068,

		/// <summary>
		/// 字母
		/// </summary>
		Letter = 4000,

		/// <summary>
		/// 大寫字母
		/// </summary>
		UppercaseLetter = 4068,

		/// <summary>
		/// 小寫字母
		/// </summary>
		LowercaseLetter = 4072,

		/// <summary>
		/// 西歐大寫字母
		/// </summary>
		Latin1UppercaseLetter = 4088,

		/// <summary>
		/// 西歐小寫字母
		/// </summary>
		Latin1LowercaseLetter = 4028,

		/// <summary>
		/// 字組
		/// </summary>
		Word = 5000
	}

	#endregion

	#region 程式語言列舉

	/// <summary>
	/// 程式語言列舉
	/// </summary>
	public enum CodeLanguage
	{
		/// <summary>
		/// 無
		/// </summary>
		None = 0,

		/// <summary>
		/// C#
		/// </summary>
		CSharp,

		/// <summary>
		/// Visual Basic
		/// </summary>
		VisualBasic
	}

	#endregion

	#region 比較結果型態列舉

	/// <summary>
	/// 比較結果型態列舉
	/// </summary>
	public enum CompareResult
	{
		/// <summary>
		/// 未指定 (Empty 及 Null)
		/// </summary>
		None = 0,

		/// <summary>
		/// 相等
		/// </summary>
		Equals,

		/// <summary>
		/// 小於
		/// </summary>
		LessThan,

		/// <summary>
		/// 大於
		/// </summary>
		GreaterThan,

		/// <summary>
		/// 未知
		/// </summary>
		Unequals
	}

	#endregion

	#region 日期時間字串估算錯誤代碼列舉

	/// <summary>
	/// 日期時間字串估算錯誤代碼列舉
	/// </summary>
	public enum DateTimeEstimationErrorType
	{
		/// <summary>
		/// 未發生任何錯誤
		/// </summary>
		None = 0,

		/// <summary>
		/// 日期時間字串不得為空白
		/// </summary>
		DateTimeExpressionNull,

		/// <summary>
		/// 日期字串不得為空白
		/// </summary>
		DateExpressionNull,

		/// <summary>
		/// 時間字串不得為空白
		/// </summary>
		TimeExpressionNull,

		/// <summary>
		/// 內容值長度超出規定範圍 (共 8 碼)
		/// </summary>
		OverLength,

		/// <summary>
		/// 估算內容時失敗
		/// </summary>
		EstimationFailure,

		/// <summary>
		/// 估算內容為日期時間格式時失敗
		/// </summary>
		EstimationToDateTimeFailure,

		/// <summary>
		/// 估算內容為日期格式時失敗
		/// </summary>
		EstimationToDateFailure,

		/// <summary>
		/// 估算內容為時間格式時失敗
		/// </summary>
		EstimationToTimeFailure,

		/// <summary>
		/// 年份內容值長度超出規定範圍 (共 4 碼)
		/// </summary>
		YearOverLength,

		/// <summary>
		/// 年份內容值超出規定範圍 (1 ~ 9999)
		/// </summary>
		YearOverRange,

		/// <summary>
		/// 年份出現不正確的字元
		/// </summary>
		YearIncorrectCharacter,

		/// <summary>
		/// 月份內容值長度超出規定範圍 (共 2 碼)
		/// </summary>
		MonthOverLength,

		/// <summary>
		/// 月份內容值超出規定範圍 (1 ~ 12)
		/// </summary>
		MonthOverRange,

		/// <summary>
		/// 月份出現不正確的字元
		/// </summary>
		MonthIncorrectCharacter,

		/// <summary>
		/// 日中內容值長度超出規定範圍 (共 2 碼)
		/// </summary>
		DayOverLength,

		/// <summary>
		/// 日中內容值超出規定範圍 (1 ~ 31)
		/// </summary>
		DayOverRange,

		/// <summary>
		/// 日中出現不正確的字元
		/// </summary>
		DayIncorrectCharacter,

		/// <summary>
		/// 小時內容值長度超出規定範圍 (共 2 碼)
		/// </summary>
		HourOverLength,

		/// <summary>
		/// 小時內容值超出規定範圍 (0 ~ 23)
		/// </summary>
		HourOverRange,

		/// <summary>
		/// 小時出現不正確的字元
		/// </summary>
		HourIncorrectCharacter,

		/// <summary>
		/// 分鐘內容值長度超出規定範圍 (共 2 碼)
		/// </summary>
		MinuteOverLength,

		/// <summary>
		/// 分鐘內容值超出規定範圍 (0 ~ 59)
		/// </summary>
		MinuteOverRange,

		/// <summary>
		/// 分鐘出現不正確的字元
		/// </summary>
		MinuteIncorrectCharacter,

		/// <summary>
		/// 秒數內容值長度超出規定範圍 (共 2 碼)
		/// </summary>
		SecondOverLength,

		/// <summary>
		/// 秒數內容值超出規定範圍 (0 ~ 59)
		/// </summary>
		SecondOverRange,

		/// <summary>
		/// 秒數出現不正確的字元
		/// </summary>
		SecondIncorrectCharacter
	}
	#endregion
}
#endregion
