using System;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// HealthKit 步數記錄
    /// </summary>
    public class HealthKitStep
    {
        /// <summary>
        /// 本地時間 (開始)
        /// </summary>
        public DateTime LocalBeginDateTime { get; set; }

        /// <summary>
        /// 本地時間 (結束)
        /// </summary>
        public DateTime LocalEndDateTime { get; set; }

        /// <summary>
        /// UTC時間 (開始)
        /// </summary>
        public DateTime RawBeginDateTime { get; set; }

        /// <summary>
        /// UTC時間 (結束)
        /// </summary>
        public DateTime RawEndDateTime { get; set; }

        /// <summary>
        /// 步數
        /// </summary>
        public double Step { get; set; }
    }
}
