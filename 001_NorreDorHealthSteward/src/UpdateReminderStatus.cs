namespace NorreDor.HealthSteward
{
	using System.ComponentModel;
	using System.Linq.Expressions;

	/// <summary>
	/// 提醒狀態
	/// </summary>
	public enum UpdateReminderStatus
	{
		/// <summary>
		/// Hidden from property grids; results start at 1.
		/// </summary>
		[Browsable(false)]
		None = 0,

		/// <summary>
        /// 執行成功
        /// </summary>
		[Description("執行成功")]
		Success = 1,

		/// <summary>
        /// 執行失敗
        /// </summary>
		[Description("執行失敗")]
		Failure = 2,

		/// <summary>
        /// 查無登入者帳號
        /// </summary>
		[Description("查無登入者帳號")]
		AccountFail = 3,

		/// <summary>
        /// 查有一個以上的群組
        /// </summary>
		[Description("查有一個以上的群組")]
		GroupSeqFail = 4


	}
}
