using System.ComponentModel;

namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 服務項目
    /// </summary>
    public enum HealthStationServiceItem
    {
        /// <summary>
        /// None
        /// </summary>
        [Description("全部")]
        None = 0,

        /// <summary>
        /// 血壓
        /// </summary>
        [Description("血壓")]
        BloodPressure = 1,

        /// <summary>
        /// 身高
        /// </summary>
        [Description("身高")]
        Height = 2,

        /// <summary>
        /// 體重
        /// </summary>
        [Description("體重")]
        Weight = 3,

        /// <summary>
        /// 體脂
        /// </summary>
        [Description("體脂")]
        BodyFat = 4,

        /// <summary>
        /// 單導心電圖
        /// </summary>
        [Description("單導心電圖")]
        Electrocardiogram = 5,

        /// <summary>
        /// 諮詢服務
        /// </summary>
        [Description("諮詢服務")]
        ConsultService = 6,

        /// <summary>
        /// 全部 (the app's name for None)
        /// </summary>
        [Description("全部")]
        全部 = None
    }
}
