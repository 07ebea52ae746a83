namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 行事曆類型
    /// </summary>
    public enum CalendarScheduleType
    {
        /// <summary>
        /// 自訂，(藥物提醒)
        /// </summary>
        Custom = 0,

        /// <summary>
        /// 回診，醫院掛號
        /// </summary>
        Register = 1,

        /// <summary>
        /// 照護圈訪視(非會員操作)
        /// </summary>
        Visit = 2,
    }
}
