using System.ComponentModel;

namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 服務項目
    /// </summary>
    public enum LongCareCenterMApplicationServiceEnum
    {
        /// <summary>
        /// 預防或延緩失能失智
        /// </summary>
        [Description("預防或延緩失能失智服務")]
        Item1 = 1,
        /// <summary>
        /// 居家服務
        /// </summary>
        [Description("居家服務")]
        Item2 = 2,
        /// <summary>
        /// 日間照顧
        /// </summary>
        [Description("日間照顧")]
        Item3 = 3,
        /// <summary>
        /// 居家護理
        /// </summary>
        [Description("居家護理")]
        Item4 = 4,
        /// <summary>
        /// 居家復健
        /// </summary>
        [Description("居家復健")]
        Item5 = 5,
        /// <summary>
        /// 喘息服務
        /// </summary>
        [Description("喘息服務")]
        Item6 = 6,
        /// <summary>
        /// 餐飲服務
        /// </summary>
        [Description("餐飲服務")]
        Item7 = 7,
        /// <summary>
        /// 交通巡迴接送
        /// </summary>
        [Description("交通巡迴接送")]
        Item8 = 8,
        /// <summary>
        /// 輔具購買及改善
        /// </summary>
        [Description("輔具購買及無障礙環境改善")]
        Item9 = 9,
        /// <summary>
        /// 機構服務
        /// </summary>
        [Description("機構服務")]
        Item10 = 10,
        /// <summary>
        /// 緊急救援
        /// </summary>
        [Description("緊急救援")]
        Item11 = 11,
        /// <summary>
        /// 家庭照顧者
        /// </summary>
        [Description("家庭照顧者支持服務")]
        Item12 = 12,
        /// <summary>
        /// 失智症
        /// </summary>
        [Description("失智症照顧服務")]
        Item13 = 13,
        /// <summary>
        /// 居家口腔
        /// </summary>
        [Description("居家口腔")]
        Item14 = 14,
        /// <summary>
        /// 居家營養
        /// </summary>
        [Description("居家營養")]
        Item15 = 15,
        /// <summary>
        /// 居家醫療
        /// </summary>
        [Description("居家醫療")]
        Item16 = 16,
        /// <summary>
        /// 社區復健
        /// </summary>
        [Description("社區復健")]
        Item18 = 18,
        /// <summary>
        /// 社區預防性照顧
        /// </summary>
        [Description("社區預防性照顧")]
        Item19 = 19,
        /// <summary>
        /// //銜接出院準備
        /// </summary>
        [Description("銜接出院準備服務")]
        Item20 = 20,
        /// <summary>
        /// //小規模多機能
        /// </summary>
        [Description("小規模多機能服務")]
        Item21 = 21,
        /// <summary>
        /// //臨托服務
        /// </summary>
        [Description("臨托服務")]
        Item22 = 22,
        /// <summary>
        /// //共餐服務
        /// </summary>
        [Description("共餐服務")]
        Item23 = 23,
        /// <summary>
        /// //照顧實務
        /// </summary>
        [Description("照顧實務指導員服務")]
        Item24 = 24,
        /// <summary>
        /// 包裹式服務
        /// </summary>
        [Description("包裹式服務")]
        Item25 = 25,
        /// <summary>
        /// 轉介其他資源
        /// </summary>
        [Description("轉介其他資源")]
        Item26 = 26,
        /// <summary>
        /// #其他1
        /// </summary>
        [Description("其他一")]
        Item28 = 28,
        /// <summary>
        /// #其他2
        /// </summary>
        [Description("其他二")]
        Item29 = 29,
        /// <summary>
        /// #其他3
        /// </summary>
        [Description("其他三")]
        Item30 = 30
    }
}
