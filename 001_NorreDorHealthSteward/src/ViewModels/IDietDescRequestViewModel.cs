using System.ComponentModel;
using System.Runtime.Serialization;
using DralaTix.Validation;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 飲食記錄請求 ViewModel
    /// </summary>
    public interface IDietDescRequestViewModel : IViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// 資料列識別碼
        /// </summary>
        [DataMember]
        [RequiredValidation]
        string RowId { get; set; }
    }
}
