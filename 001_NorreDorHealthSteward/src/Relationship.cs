namespace NorreDor.HealthSteward
{
    using System.ComponentModel;

    /// <summary>
    /// 與其他人,有無物質濫用等議題
    /// </summary>
    public enum Relationship
    {
        /// <summary>
        /// 無
        /// </summary>
        [Description("無")]
        None = 0,
        /// <summary>
        /// 無互動
        /// </summary>
        [Description("無互動")]
        Interactive = 1,
        /// <summary>
        /// 有互動
        /// </summary>
        [Description("有互動")]
        NotInteractive = 2,
        /// <summary>
        /// 其他
        /// </summary>
        [Description("其他")]
        Other = 4

    }
}
