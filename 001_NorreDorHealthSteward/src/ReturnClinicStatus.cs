using System.ComponentModel;

namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 回診狀況
    /// </summary>
    public enum ReturnClinicStatus
    {
        /// <summary>
        /// 無
        /// </summary>
        [Description("無")]
        None = 0,

        /// <summary>
        /// 正常回診
        /// </summary>
        [Description("正常回診")]
        Normal = 1,

        /// <summary>
        /// 督促下可接受
        /// </summary>
        [Description("督促下可接受")]
        Urge = 2,

        /// <summary>
        /// 經常拒絕
        /// </summary>
        [Description("經常拒絕")]
        OftenRefuse = 4,

        /// <summary>
        /// 完全拒絕
        /// </summary>
        [Description("完全拒絕")]
        TotalRejection = 8
    }
}
