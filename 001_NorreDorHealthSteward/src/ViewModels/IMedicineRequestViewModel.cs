using System.ComponentModel;
using System.Runtime.Serialization;
using DralaTix.Validation;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 藥物表頭請求 ViewModel
    /// </summary>
    public interface IMedicineRequestViewModel : IViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// 資料列識別碼
        /// </summary>
        [DataMember]
        [RequiredValidation]
        string RowId { get; set; }
    }
}
