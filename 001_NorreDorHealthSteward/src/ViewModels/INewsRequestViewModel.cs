using System.ComponentModel;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 最新消息 請求 ViewModel
    /// </summary>
    public interface INewsRequestViewModel : IViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// 消息識別碼
        /// </summary>
        [DataMember]
        string RowId { get; set; }
    }
}
