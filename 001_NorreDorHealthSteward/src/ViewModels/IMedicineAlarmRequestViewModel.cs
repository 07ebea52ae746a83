using System.Runtime.Serialization;
using DralaTix.Validation;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 用藥鬧鐘表頭請求 ViewModel
    /// </summary>
    public interface IMedicineAlarmRequestViewModel
    {
        /// <summary>
        /// 資料列識別碼
        /// </summary>
        [DataMember]
        [RequiredValidation]
        string RowId { get; set; }
    }
}
