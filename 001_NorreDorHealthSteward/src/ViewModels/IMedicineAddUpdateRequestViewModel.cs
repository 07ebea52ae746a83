using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using DralaTix.Validation;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 藥物 新增/修改 請求 ViewModel
    /// </summary>
    public interface IMedicineAddUpdateRequestViewModel : IViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// 名稱
        /// </summary>
        [DataMember]
        [RequiredValidation]
        string Name { get; set; }

        /// <summary>
        /// 有效日期
        /// </summary>
        [DataMember]
        [RequiredValidation]
        DateTime ExpirationDate { get; set; }

        /// <summary>
        /// 備註
        /// </summary>
        [DataMember]
        string Remarks { get; set; }

        /// <summary>
        /// 照片
        /// </summary>
        [DataMember]
        byte[] Photo { get; set; }

        /// <summary>
        /// 資料列識別碼
        /// </summary>
        [DataMember]
        string RowId { get; set; }
    }
}
