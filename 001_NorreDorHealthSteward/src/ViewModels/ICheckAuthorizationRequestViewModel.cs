using System.ComponentModel;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 驗證授權請求 ViewModel
    /// </summary>
    public interface ICheckAuthorizationRequestViewModel : IViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// 資料列識別碼
        /// </summary>
        [DataMember]
        string RowId { get; set; }

        /// <summary>
        /// 授權項目類型
        /// </summary>
        [DataMember]
        AuthorizationItemType AuthorizationItemType { get; set; }

        /// <summary>
        /// 授權類型
        /// </summary>
        [DataMember]
        AuthorizationType AuthorizationType { get; set; }

        /// <summary>
        /// 查詢登入者RowID來源類型
        /// </summary>
        [DataMember]
        LinkRowIdSourceType RowIdSourceType { get; set; }
    }
}
