using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 由 Client 端行程產生的追蹤記錄 ViewModel
    /// </summary>
    public interface ILogOfTraceViewModel : ILoggerViewModel, IViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// 追蹤對象
        /// </summary>
        [DataMember]
        string Target { get; set; }

        /// <summary>
        /// 操作動作
        /// </summary>
        [DataMember]
        string Action { get; set; }

        /// <summary>
        /// 操作步驟
        /// </summary>
        [DataMember]
        string Step { get; set; }

        /// <summary>
        /// Client端的流水號
        /// </summary>
        [DataMember]
        long ClientSeq { get; set; }

        /// <summary>
        /// Client端的時間
        /// </summary>
        [DataMember]
        DateTime ClientDateTime { get; set; }

        /// <summary>
        /// 額外參數集合
        /// </summary>
        [DataMember]
        Dictionary<string, string> Item { get; set; }
    }
}
