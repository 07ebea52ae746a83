namespace NorreDor.HealthSteward
{
	using System.ComponentModel;

	/// <summary>
	/// 電子化同意書狀態
	/// </summary>
	public enum UploadConsentStatus
	{
		/// <summary>
		/// Hidden from property grids; the other values name each stage where an upload can fail.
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
        /// 無檔案
        /// </summary>
		[Description("無檔案")]
		NoFile = 4,

		/// <summary>
        /// 查無合約
        /// </summary>
		[Description("查無合約")]
		NoContract = 5,

		/// <summary>
        /// 檔案轉存pdf失敗
        /// </summary>
		[Description("檔案轉存pdf失敗")]
		PdfFail = 6,

		/// <summary>
        /// 檔案轉存jpg失敗
        /// </summary>
		[Description("檔案轉存jpg失敗")]
		JpgFail = 7,

		/// <summary>
        /// 查無此會員
        /// </summary>
		[Description("查無此會員")]
		NoMember = 8
	}
}
