using System.ComponentModel;

namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 生活型態
    /// </summary>
    public enum LifeType
    {
        /// <summary>
        /// 未指定
        /// </summary>
        [Description("無")]
        None = 0,
        /// <summary>
        /// 抽菸
        /// </summary>
        [Description("抽菸")]
        Smoke = 1,
        /// <summary>
        /// 喝酒
        /// </summary>
        [Description("喝酒")]
        Drink = 2,
        /// <summary>
        /// 檳榔
        /// </summary>
        [Description("檳榔")]
        Areca = 3,
        /// <summary>
        /// 運動
        /// </summary>
        [Description("運動")]
        Sport = 4
    }
}
