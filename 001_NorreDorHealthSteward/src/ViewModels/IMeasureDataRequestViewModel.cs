using System.ComponentModel;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 量測資料搜尋請求 ViewModel
    /// </summary>
    public interface IMeasureDataRequestViewModel : IViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// 量測分頁類型
        /// </summary>
        [DataMember]
        MeasureTabType MeasureTabType { get; set; }

        /// <summary>
        /// 量測資料
        /// </summary>
        [DataMember]
        MeasureDataType MeasureDataType { get; set; }

        /// <summary>
        /// 搜尋方式
        /// </summary>
        [DataMember]
        MeasureDataSearchType SearchType { get; set; }

        /// <summary>
        /// 資料列識別碼
        /// </summary>
        [DataMember]
        string RowId { get; set; }

        /// <summary>
        /// 查詢登入者RowID來源類型
        /// </summary>
        [DataMember]
        LinkRowIdSourceType RowIdSourceType { get; set; }
    }
}
