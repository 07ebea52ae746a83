namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 量測資料搜尋類型
    /// </summary>
    public enum MeasureDataSearchType
    {
        /// <summary>
        /// None means no search type was chosen.
        /// </summary>
        None = 0,
        /// <summary>
        /// 所有量測時間
        /// </summary>
        All = 1,
        /// <summary>
        /// 最新量測時間
        /// </summary>
        Latest = 2
    }
}
