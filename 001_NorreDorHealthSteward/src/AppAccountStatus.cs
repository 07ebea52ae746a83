namespace NorreDor.HealthSteward
{
    /// <summary>
    /// App帳戶狀態
    /// </summary>
    public enum AppAccountStatus
    {
        /// <summary>
        /// 未指定
        /// </summary>
        None = 0,
        /// <summary>
        /// 正常
        /// </summary>
        Normal = 1,
        /// <summary>
        /// 已停用
        /// </summary>
        Disabled = 2,
        /// <summary>
        /// 資料審查尚未通過
        /// </summary>
        NotConfirm = 3

    }
}
