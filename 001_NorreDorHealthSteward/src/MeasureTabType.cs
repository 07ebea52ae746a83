namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 量測Tab類型
    /// </summary>
    public enum MeasureTabType
    {
        /// <summary>
        /// 未定義
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// 一週
        /// </summary>
        Week = 1,

        /// <summary>
        /// 一個月
        /// </summary>
        Month = 2,

        /// <summary>
        /// 三個月
        /// </summary>
        ThreeMonths = 3,

        /// <summary>
        /// 全部
        /// </summary>
        All = 4
    }
}
