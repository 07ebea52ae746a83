using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using DralaTix.Validation;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 飲食記錄請求 ViewModel
    /// </summary>
    public interface IDietDateRequestViewModel : IViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// 日期
        /// </summary>
        [DataMember]
        [RequiredValidation]
        DateTime Date { get; set; }
    }
}
