using System.ComponentModel;
using System.Runtime.Serialization;
using DralaTix.Validation;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 飲食即時記錄請求 ViewModel
    /// </summary>
    public interface IDietInstantRequestViewModel : IViewModel, INotifyPropertyChanged, IInstantRequestViewModel
    {
        /// <summary>
        /// 被關懷者的病患RowId
        /// </summary>
        [DataMember]
        string HospitalPatientRowId { get; set; }
    }
}
