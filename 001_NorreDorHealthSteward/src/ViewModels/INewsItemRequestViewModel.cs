using System.ComponentModel;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 最新消息請求 ViewModel
    /// </summary>
    public interface INewsItemRequestViewModel : IViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// 消息分頁類型
        /// </summary>
        [DataMember]
        NewsTabType NewsTabType { get; set; }

        /// <summary>
        /// 目前頁索引
        /// </summary>
        [DataMember]
        int CurrentPage { get; set; }

        /// <summary>
        /// 關鍵字
        /// </summary>
        [DataMember]
        string Keyword { get; set; }
    }
}
