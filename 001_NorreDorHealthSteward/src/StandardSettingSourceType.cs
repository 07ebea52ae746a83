namespace NorreDor.HealthSteward
{
	/// <summary>
	/// Which setting a standard value comes from; None is the default.
	/// </summary>
	public enum StandardSettingSourceType
	{
		None = 0,
		/// <summary>
		/// v1.7.0
		/// 量測標準值
		/// </summary>
		ExamineStandard = 1,

		/// <summary>
		/// v1.7.0
		/// 注意值
		/// </summary>
		ExamineNoticeItem = 2,

		/// <summary>
		/// The app's names for ExamineStandard and ExamineNoticeItem.
		/// </summary>
		LimitValue = ExamineStandard,
		DayAfterNotice = ExamineNoticeItem
	}
}
