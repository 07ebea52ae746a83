using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using DralaTix.Validation;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 即時記錄請求 ViewModel
    /// </summary>
    public interface IInstantRequestViewModel : IViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// 查詢日期
        /// </summary>
        [DataMember]
        [RequiredValidation]
        DateTime QueryDate { get; set; }

        /// <summary>
        /// 量測設備識別碼
        /// </summary>
        [DataMember]
        string DeviceId { get; set; }
    }
}
