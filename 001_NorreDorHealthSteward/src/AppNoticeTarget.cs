namespace NorreDor.HealthSteward
{
    /// <summary>
    /// What an app notice points to. Values are stored and sent as numbers, so existing ones must
    /// keep their values.
    /// </summary>
    public enum AppNoticeTarget
    {
        /// <summary>
        /// 未定義
        /// </summary>
        Undefined = 0,
        /// <summary>
        /// 血壓
        /// </summary>
        BloodPressure = 1,
        /// <summary>
        /// 血糖
        /// </summary>
        BloodGlucose = 2,
        /// <summary>
        /// 行事曆
        /// </summary>
        Calendar = 3,
        /// <summary>
        /// 親友
        /// </summary>
        Relative = 4,
        /// <summary>
        /// 用藥
        /// </summary>
        Medcine = 5,
        /// <summary>
        /// 最新消息
        /// </summary>
        News = 6,
        /// <summary>
        /// 其他裝置登入
        /// </summary>
        LoginOnOtherDevice = 7,

        /// <summary>
        /// The app's names for Undefined and Medcine.
        /// </summary>
        None = Undefined,
        MedicineAlarm = Medcine
    }
}
