using System.ComponentModel;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 諮詢修改 請求 ViewModel
    /// </summary>
    public interface IConsultUpdateRequestViewModel : IViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// RKey : AccountMaster(PK)
        /// 帳號代碼
        /// </summary>
        [DataMember]
        long AccountMasterSeq { get; set; }

        /// <summary>
        /// RKey : AccountMasterRole(PK)
        /// 連動帳號角色表識別碼
        /// </summary>
        [DataMember]
        long AccountMasterRoleSeq { get; set; }

        /// <summary>
        /// 內容
        /// </summary>
        [DataMember]
        string Content { get; set; }

        /// <summary>
        /// 諮詢類型
        /// </summary>
        [DataMember]
        ConsultCategory Category { get; set; }

        /// <summary>
        /// 標題
        /// </summary>
        [DataMember]
        string Title { get; set; }
    }
}
