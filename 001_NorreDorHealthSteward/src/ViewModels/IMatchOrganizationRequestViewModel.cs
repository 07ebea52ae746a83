using System.ComponentModel;
using System.Runtime.Serialization;
using DralaTix.Validation;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 選擇機構 請求 ViewModel
    /// </summary>
    public interface IMatchOrganizationRequestViewModel : IViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// 醫院代碼
        /// </summary>
        [DataMember]
        [RequiredValidation]
        string HospitalCode { get; set; }

        /// <summary>
        /// 機構代碼
        /// </summary>
        [DataMember]
        [RequiredValidation]
        string OrganizationCode { get; set; }

        /// <summary>
        /// 可被查看
        /// </summary>
        [DataMember]
        [RequiredValidation]
        bool AgreeOrganizationSwitch { get; set; }

        /// <summary>
        /// 親友識別碼
        /// </summary>
        [DataMember]
        [RequiredValidation]
        string ApplyCareMemberRowId { get; set; }
    }
}
