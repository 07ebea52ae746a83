namespace NorreDor.HealthSteward
{
    /// <summary>
    /// Normal is 0, so a new record defaults to normal status.
    /// </summary>
    public enum TokenRecordStatus
    {
        /// <summary>
        /// 正常
        /// </summary>
        Normal = 0,

        /// <summary>
        /// 停用
        /// </summary>
        Disabled = 1,

        /// <summary>
        /// 啟用中
        /// </summary>
        IsUsing = 2
    }
}
