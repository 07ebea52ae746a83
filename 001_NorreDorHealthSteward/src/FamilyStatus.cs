using System.ComponentModel;

namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 家庭狀態
    /// </summary>
    public enum FamilyStatus
    {
        /// <summary>
        /// 獨居
        /// </summary>
        [Description("獨居")]
        Alone = 1,
        /// <summary>
        /// 夫妻同住
        /// </summary>
        [Description("夫妻同住")]
        Couple = 2,
        /// <summary>
        /// 子女
        /// </summary>
        [Description("子女")]
        Children = 4,
        /// <summary>
        /// 其他共同居住人
        /// </summary>
        [Description("其他共同居住人")]
        Other = 8,
        /// <summary>
        /// 子女居住外地
        /// </summary>
        [Description("子女居住外地")]
        OutChildren = 16,
    }
}
