using System.ComponentModel;

namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 教育狀態
    /// </summary>
    public enum EducationStatus
    {
        /// <summary>
        /// 未指定
        /// </summary>
        [Description("無")]
        None = 0,
        /// <summary>
        /// 不識字
        /// </summary>
        [Description("不識字")]
        NotKnow = 1,
        /// <summary>
        /// 國小
        /// </summary>
        [Description("國小")]
        Elementary = 2,
        /// <summary>
        /// 國中
        /// </summary>
        [Description("國中")]
        Secondary = 4,
        /// <summary>
        /// 高中(職)
        /// </summary>
        [Description("高中(職)")]
        High = 8,
        /// <summary>
        /// 大學(專)
        /// </summary>
        [Description("大學(專)")]
        University = 16,
        /// <summary>
        /// 研究所
        /// </summary>
        [Description("研究所")]
        Graduate = 32
    }
}
