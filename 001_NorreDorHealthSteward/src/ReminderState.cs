namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 提醒處理狀態
    /// </summary>
    public enum ReminderState
    {
        /// <summary>
        /// 無(異常)
        /// </summary>
        None = 0,
        /// <summary>
        /// 追蹤
        /// </summary>
        Tracing = 1,
        /// <summary>
        /// 關閉
        /// </summary>
        Close = 2,
        /// <summary>
        /// 關閉並追蹤
        /// </summary>
        CloseAndTrace = 3,
        /// <summary>
        /// 未處理
        /// </summary>
        NoHandle = 4
    }
}
