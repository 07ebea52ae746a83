namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 行事曆資料來源
    /// </summary>
    public enum CalendarEventSourceTable
    {
        /// <summary>
        /// None
        /// </summary>
        None = 0,

        /// <summary>
        /// 線上掛號紀錄
        /// </summary>
        AppOnlineRegisterRecord = 1,

        /// <summary>
        /// 訪視排程
        /// </summary>
        ComVisitScheduleMaster = 2,
    }
}
