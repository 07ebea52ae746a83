namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 行事曆事件狀態
    /// </summary>
    public enum CalendarEventStatus
    {
        /// <summary>
        /// None
        /// </summary>
        None = 0,

        /// <summary>
        /// 已結束
        /// </summary>
        Finish = 1,

        /// <summary>
        /// 取消
        /// </summary>
        Cancel = 2,
    }
}
