using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 由 Client 端行程產生的例外記錄 ViewModel
    /// </summary>
    public interface ILogOfExceptionViewModel : ILoggerViewModel, IViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// 什麼問題( Exception.GetBaseException() 返回的原始錯誤)
        /// </summary>
        [DataMember]
        string Message { get; set; }

        /// <summary>
        /// 當下的情境
        /// </summary>
        [DataMember]
        string Content { get; set; }

        /// <summary>
        /// 是否已被處理
        /// </summary>
        [DataMember]
        bool Handled { get; set; }

        /// <summary>
        /// 呼叫堆疊軌跡
        /// </summary>
        [DataMember]
        string StackTrace { get; set; }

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
        Dictionary<string, string> Detail { get; set; }
    }
}
