using System.ComponentModel;

namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 健康站類型
    /// </summary>
    public enum HealthStationCategory
    {
        /// <summary>
        /// 未定義
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// 政府機關
        /// </summary>
        [Description("政府機關")]
        Goverment = 1,

        /// <summary>
        /// 示範市醫療小管家
        /// </summary>
        [Description("示範市醫療小管家")]
        HealthManagement = 2,

        /// <summary>
        /// 醫事機構
        /// </summary>
        [Description("醫事機構")]
        MedicalOrganization = 3
    }
}
