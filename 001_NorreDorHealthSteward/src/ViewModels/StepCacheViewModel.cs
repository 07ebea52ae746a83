using System;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 步數暫存紀錄檢視模型
    /// </summary>
    public class StepCacheViewModel : ViewModelBase
    {
        /// <summary>
        /// 步數
        /// </summary>
        [DataMember]
        public double Step { get; set; }

        /// <summary>
        /// 寫入日期時間
        /// </summary>
        [DataMember]
        public DateTime WriteDateTime { get; set; }

        /// <summary>
        /// 寫入日期
        /// </summary>
        [DataMember]
        public DateTime WriteDate { get; set; }

        /// <summary>
        /// 本地起始時間
        /// </summary>
        [DataMember]
        public DateTime? LocalBeginDateTime { get; set; }

        /// <summary>
        /// 本地結束時間
        /// </summary>
        [DataMember]
        public DateTime? LocalEndDateTime { get; set; }

        /// <summary>
        /// 原始起始時間
        /// </summary>
        [DataMember]
        public DateTime? RawBeginDateTime { get; set; }

        /// <summary>
        /// 原始結束時間
        /// </summary>
        [DataMember]
        public DateTime? RawEndDateTime { get; set; }

        /// <summary>
        /// 已上傳
        /// </summary>
        [DataMember]
        public bool Uploaded { get; set; }
    }
}
