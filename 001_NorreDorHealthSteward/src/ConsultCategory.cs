using System.ComponentModel;

namespace NorreDor.HealthSteward
{
    /// <summary>
    /// All (9999) is a filter choice, not a category a consultation can have.
    /// </summary>
    public enum ConsultCategory
    {
        /// <summary>
        /// 用藥問題
        /// </summary>
        [Description("用藥問題")]
        Medicine = 1,
        /// <summary>
        /// 就診詢問
        /// </summary>
        [Description("就診詢問")]
        VisitDoctor = 2,
        /// <summary>
        /// 其他
        /// </summary>
        [Description("其他")]
        Other = 3,
        /// <summary>
        /// Used for "all categories" in searches.
        /// </summary>
        [Description("全部")]
        All = 9999,

        /// <summary>
        /// 其他 (the app's name for Other)
        /// </summary>
        [Description("其他")]
        其他 = Other,
        /// <summary>
        /// 自我檢測
        /// </summary>
        [Description("自我檢測")]
        自我檢測 = 4,
        /// <summary>
        /// 據點活動
        /// </summary>
        [Description("據點活動")]
        據點活動 = 5
    }
}
