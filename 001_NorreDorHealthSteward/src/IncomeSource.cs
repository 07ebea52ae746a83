using System;
using System.ComponentModel;

namespace NorreDor.HealthSteward
{
    /// <summary>
    /// 收入來源
    /// 
    /// NOTE：資料庫目前設定為 Char(5)
    /// </summary>
    public enum IncomeSource
    {
        /// <summary>
        /// 未指定
        /// </summary>
        [Description("無")]
        None = 0,
        /// <summary>
        /// 退休金
        /// </summary>
        [Description("退休金")]
        Pension = 1,
        /// <summary>
        /// 子女奉養
        /// </summary>
        [Description("子女奉養")]
        ChildSupport = 2,
        /// <summary>
        /// 政府補助
        /// </summary>
        [Description("政府補助")]
        Government = 4,
        /// <summary>
        /// 自己或配偶收入
        /// </summary>
        [Description("自己或配偶收入")]
        Income = 8,
        /// <summary>
        /// 其他
        /// </summary>
        [Description("其他")]
        Others = 16
    }
}
