using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 由 Client 端行程產生的呼叫時間測定記錄 ViewModel
    /// </summary>
    public interface ILogOfTimeSpanViewModel : ILoggerViewModel, IViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// 該追蹤事件的名稱
        /// </summary>
        [DataMember]
        string Name { get; set; }

        /// <summary>
        /// 開始的時間。
        /// </summary>
        [DataMember]
        DateTime StartDateTime { get; set; }

        /// <summary>
        /// 結束的時間。
        /// </summary>
        [DataMember]
        DateTime EndDateTime { get; set; }

        /// <summary>
        /// 已經過的時間。
        /// </summary>
        [DataMember]
        double Elapsed { get; set; }

        /// <summary>
        /// 括代一連串的「呼叫功能名稱、呼叫功能開始時間、呼叫功能結度時間、呼叫功能已經過時間」，數量要跟呼叫功能的次數相同
        /// </summary>
        [DataMember]
        Tuple<string, DateTime, DateTime, double>[] Body { get; set; }
    }
}
