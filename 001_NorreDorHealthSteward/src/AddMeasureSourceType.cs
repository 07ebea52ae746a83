namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 新增量測資料來源類型的列舉
    /// </summary>
    public enum AddMeasureSourceType
    {
        /// <summary>
        /// 未定義
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// 機構
        /// </summary>
        Organization = 1,

        /// <summary>
        /// 照護圈
        /// </summary>
        CareCircle = 2
    }
}
