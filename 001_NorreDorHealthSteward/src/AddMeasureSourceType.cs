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
        CareCircle = 2,

        /// <summary>
        /// 表單
        /// </summary>
        ByForm = 3,
        /// <summary>
        /// 藍牙裝置
        /// </summary>
        Bluetooth = 4,
        /// <summary>
        /// 門診
        /// </summary>
        Outpatient = 5,
        /// <summary>
        /// 代為量測 (照護圈替親友新增)
        /// </summary>
        Replace = 6
    }
}
