using System;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// 隱私權政策資料模型
    /// </summary>
    public class PrivacyPolicyInfo
    {
        /// <summary>
        /// GUID 字串
        /// </summary>
        public string RowId { get; set; }

        /// <summary>
        /// 版本號
        /// </summary>
        public double Version { get; set; }

        /// <summary>
        /// 生效開始日期
        /// </summary>
        public DateTime EffectDateBegin { get; set; }

        /// <summary>
        /// 生效結束日期
        /// </summary>
        public DateTime EffectDateEnd { get; set; }

        /// <summary>
        /// 同意日期
        /// </summary>
        public DateTime AgreeDateTime { get; set; }
    }
}
