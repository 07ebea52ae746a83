namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 行事曆事件大項(類別)
    /// </summary>
    public enum CalendarEventCategory
    {
        /// <summary>
        /// None
        /// </summary>
        None = 0,

        /// <summary>
        /// 排程
        /// </summary>
        Schedule = 1,

        /// <summary>
        /// 待辦
        /// </summary>
        ToDo = 2,
    }
}
