/*
 * Builds the exception raised when a date, time or date-time expression cannot be evaluated. It
 * carries the expression, the offending value and an error type. The constructors only store these
 * values, and the Message override turns the error type into a Chinese message at read time.
 */
using System;

namespace DralaTix {
	/// <summary>
	/// 評估日期Exception
	/// </summary>
	public class DateTimeEstimationException: Exception {
		/// <summary>
		/// 日期表示式
		/// </summary>
		private string _Expression;
		/// <summary>
		/// 評估值
		/// </summary>
		private string _EstimateValue;
		/// <summary>
		/// 錯誤類型
		/// </summary>
		private DateTimeEstimationErrorType _ErrorType;
		/// <summary>
		/// 初始化一個新的 <see cref="DateTimeEstimationException" />類別的新執行個體
		/// </summary>
		/// <param name="ByExpression">日期評估表示式</param>
		/// <param name="ByEstimateValue">評估值</param>
		/// <param name="ByErrorType">日期評估錯誤類型</param>
		public DateTimeEstimationException(string ByExpression, string ByEstimateValue, DateTimeEstimationErrorType ByErrorType) : base() {
			// The base message is left unset because Message builds the text from _ErrorType and
			// the stored values for every listed error type.
			_Expression = ByExpression;
			_EstimateValue = ByEstimateValue;
			_ErrorType = ByErrorType;
		}
		/// <summary>
		/// 初始化一個新的 <see cref="DateTimeEstimationException" />類別的新執行個體
		/// </summary>
		/// <param name="ByExpression">日期評估表示式</param>
		/// <param name="ByEstimateValue">評估值</param>
		/// <param name="ByErrorType">日期評估錯誤類型</param>
		/// <param name="InnerException">導致此 Exception 發生的原因</param>
		public DateTimeEstimationException(string ByExpression, string ByEstimateValue, DateTimeEstimationErrorType ByErrorType, Exception InnerException) : base(string.Empty, InnerException) {
			// string.Empty goes to the base constructor so the inner exception can be attached.
			// The readable text for listed error types still comes from the switch in Message.
			_Expression = ByExpression;
			_EstimateValue = ByEstimateValue;
			_ErrorType = ByErrorType;
		}
		/// <summary>
		/// 初始化一個新的 <see cref="DateTimeEstimationException" />類別的新執行個體 
		/// </summary>
		/// <param name="ByMessage">這個 Exception 的錯誤訊息</param>
		/// <param name="ByErrorType">日期評估錯誤類型</param>
		public DateTimeEstimationException(string ByMessage, DateTimeEstimationErrorType ByErrorType): base(ByMessage) {
			// Expression and EstimateValue stay null here, so cases that interpolate them show a
			// blank in that spot. ByMessage is only returned for DayOverRange and for error types
			// the switch does not list.
			_ErrorType = ByErrorType;
		}
		/// <summary>
		/// 初始化一個新的 <see cref="DateTimeEstimationException" />類別的新執行個體
		/// </summary>
		/// <param name="ByMessage">這個 Exception 的錯誤訊息</param>
		/// <param name="InnerException">導致此 Exception 發生的原因</param>
		public DateTimeEstimationException(string ByMessage, Exception InnerException) : base(ByMessage, InnerException) {
		}
		/// <summary>
		/// 取得日期表示式
		/// </summary>
		/// <returns>日期表示式</returns>
		public string Expression {
			get { return _Expression; }
		}
		/// <summary>
		/// 取得評估值
		/// </summary>
		/// <returns>評估值</returns>
		public string EstimateValue {
			get { return _EstimateValue; }
		}
		/// <summary>
		/// 取得日期評估錯誤類型
		/// </summary>
		/// <returns>日期評估錯誤類型</returns>
		public DateTimeEstimationErrorType ErrorType {
			get { return _ErrorType; }
		}
		#region implemented abstract members of Exception
		/// <summary>
		/// 取得錯誤訊息
		/// </summary>
		/// <returns>錯誤訊息</returns>
		public override string Message {
			get {
				string StrMsg = null;
				// The case picks which stored value goes into the text. OverLength shows
				// _EstimateValue as the length limit. The Estimation* cases show the whole
				// _Expression. The year, month, day, hour, minute and second cases show
				// _EstimateValue, the single component being checked.
				switch (_ErrorType) {
					case DateTimeEstimationErrorType.DateExpressionNull:
						StrMsg = $"傳入的 ByExpression 引數為 {Vocabularys.NullExpression} 或 String.Empty，無法評估為日期";
						break;
					case DateTimeEstimationErrorType.DateTimeExpressionNull:
						StrMsg = $"傳入的 ByExpression 引數為 {Vocabularys.NullExpression} 或 String.Empty，無法評估為日期時間";
						break;
					case DateTimeEstimationErrorType.TimeExpressionNull:
						StrMsg = $"傳入的 ByExpression 引數為 {Vocabularys.NullExpression} 或 String.Empty，無法評估為時間";
						break;
					case DateTimeEstimationErrorType.OverLength:
						StrMsg = $"傳入的 ByExpression 長度不可超過 {_EstimateValue}";
						break;
					case DateTimeEstimationErrorType.EstimationFailure:
						StrMsg = $"傳入的值 {_Expression} 無法評估";
						break;
					case DateTimeEstimationErrorType.EstimationToDateTimeFailure:
						StrMsg = $"傳入的值 {_Expression} 無法評估為日期時間";
						break;
					case DateTimeEstimationErrorType.EstimationToDateFailure:
						StrMsg = $"傳入的值 {_Expression} 無法評估為日期";
						break;
					case DateTimeEstimationErrorType.EstimationToTimeFailure:
						StrMsg = $"傳入的值 {_Expression} 無法評估為時間";
						break;
					case DateTimeEstimationErrorType.YearOverLength:
						StrMsg = $"年份 {_EstimateValue} 超出長度";
						break;
					case DateTimeEstimationErrorType.YearOverRange:
						StrMsg = $"年份{_EstimateValue} 超出可以表示的範圍 (0001~9999)";
						break;
					case DateTimeEstimationErrorType.YearIncorrectCharacter:
						StrMsg = $"年份 {_EstimateValue} 含有不正確的字元";
						break;
					case DateTimeEstimationErrorType.MonthOverLength:
						StrMsg = $"月份 {_EstimateValue} 超出長度";
						break;
					case DateTimeEstimationErrorType.MonthOverRange:
						StrMsg = $"月份 {_EstimateValue} 超出可以表示的範圍 (01~12)";
						break;
					case DateTimeEstimationErrorType.MonthIncorrectCharacter:
						StrMsg = $"月份 {_EstimateValue} 含有不正確的字元";
						break;
					case DateTimeEstimationErrorType.DayOverLength:
						StrMsg = $"日期 {_EstimateValue} 超出長度";
						break;
					case DateTimeEstimationErrorType.DayOverRange:
						// DayOverRange has no built-in text and returns the base message. That
						// text is whatever was passed to a message-taking constructor.
						StrMsg = base.Message;
						break;
					case DateTimeEstimationErrorType.DayIncorrectCharacter:
						StrMsg = $"日期 {_EstimateValue} 含有不正確的字元";
						break;
					case DateTimeEstimationErrorType.HourOverLength:
						StrMsg = $"小時 {_EstimateValue} 超出長度";
						break;
					case DateTimeEstimationErrorType.HourOverRange:
						StrMsg = $"小時{_EstimateValue} 超出可以表示的範圍 (00~23)";
						break;
					case DateTimeEstimationErrorType.HourIncorrectCharacter:
						StrMsg = $"小時 {_EstimateValue} 含有不正確的字元";
						break;
					case DateTimeEstimationErrorType.MinuteOverLength:
						StrMsg = $"分鐘 {_EstimateValue} 超出長度";
						break;
					case DateTimeEstimationErrorType.MinuteOverRange:
						StrMsg = $"分鐘 {_EstimateValue} 超出可以表示的範圍 (00~59)";
						break;
					case DateTimeEstimationErrorType.MinuteIncorrectCharacter:
						StrMsg = $"分鐘 {_EstimateValue} 含有不正確的字元";
						break;
					case DateTimeEstimationErrorType.SecondOverLength:
						StrMsg = $"秒鐘 {_EstimateValue} 超出長度";
						break;
					case DateTimeEstimationErrorType.SecondOverRange:
						StrMsg = $"秒鐘 {_EstimateValue} 超出可以表示的範圍 (00~59)";
						break;
					case DateTimeEstimationErrorType.SecondIncorrectCharacter:
						StrMsg = $"秒鐘 {_EstimateValue} 含有不正確的字元";
						break;
					default:
						// Any error type not listed above also falls back to the base message.
						StrMsg = base.Message;
						break;
				}
				return StrMsg;
			}
		}
		#endregion
	}

}
