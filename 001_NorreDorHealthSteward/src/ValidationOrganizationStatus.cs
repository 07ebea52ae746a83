namespace NorreDor.HealthSteward
{
	public enum ValidationOrganizationStatus
	{
		None = 0,

		/// <summary>
        /// 執行成功
        /// </summary>
        Success = 1,

		/// <summary>
        /// 查無(OrganizationCode)
        /// </summary>
		NullTarget = 2,

		/// <summary>
        /// 查無OrganizationData
        /// </summary>
		NotFoundOrgData = 3,

		/// <summary>
        /// 未知錯誤(請聯絡管理者)
        /// </summary>
		UNKnownError = 4,
		/// <summary>
        /// 目標身分錯誤(非此體系的照護會員)
        /// </summary>
		UNTargetUser = 5
	}
}
