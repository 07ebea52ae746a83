using System.ComponentModel;

namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 政府資源類型
    /// </summary>
    public enum GovermentResourceCategory
    {
        /// <summary>
        /// 無
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// 快速撥號
        /// </summary>
        [Description("快速撥號")]
        FastDial = 1,

        /// <summary>
        /// 網站
        /// </summary>
        [Description("網站")]
        Website = 2,

        /// <summary>
        /// LINE
        /// </summary>
        [Description("LINE")]
        Line = 3,

        /// <summary>
        /// Facebook
        /// </summary>
        [Description("Facebook")]
        Facebook = 4,

        /// <summary>
        /// 推薦App
        /// </summary>
        [Description("推薦App")]
        App = 5,

        /// <summary>
        /// 服務據點
        /// </summary>
        [Description("服務據點")]
        ServiceStation = 6,

        /// <summary>
        /// 血壓測量衛教宣導
        /// </summary>
        [Description("血壓測量衛教宣導")]
        BloodPressure = 7,
        /// <summary>
        /// 身體狀態調整衛教宣導
        /// </summary>
        [Description("身體狀態調整衛教宣導")]
        BMI = 8,
        /// <summary>
        /// 一氧化碳偵測衛教
        /// </summary>
        [Description("一氧化碳偵測衛教")]
        Monoxide = 9,
        /// <summary>
        /// 血糖檢測衛教
        /// </summary>
        [Description("血糖檢測衛教")]
        Glycemic = 10,
        /// <summary>
        /// 肺活量檢測衛教
        /// </summary>
        [Description("肺活量檢測衛教")]
        Spirometer = 11,
        /// <summary>
        /// 個人健康諮詢
        /// </summary>
        [Description("個人健康諮詢")]
        ExpertHealth = 12
    }
}
