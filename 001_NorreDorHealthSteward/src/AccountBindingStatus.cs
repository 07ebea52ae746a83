namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 帳號綁定相關邏輯所產生的狀態列舉
    /// </summary>
    public enum AccountBindingStatus
    {
        /// <summary>
        /// 尚未開始
        /// </summary>
        None = 0,

        /// <summary>
        /// 成功
        /// </summary>
        Success = 1,

        /// <summary>
        /// 已存在
        /// </summary>
        Exists = 2,

        /// <summary>
        /// 任何未知錯誤
        /// </summary>
        Error = 99,

        /// <summary>
        /// 已被綁定 (the app's name for Exists)
        /// </summary>
        Binded = Exists
    }
}
