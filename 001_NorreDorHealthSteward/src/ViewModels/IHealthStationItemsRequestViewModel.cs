using System.ComponentModel;
using System.Runtime.Serialization;
using DralaTix.Validation;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 關懷站服務項目請求 ViewModel
    /// </summary>
    public interface IHealthStationItemsRequestViewModel : IViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// 地區
        /// </summary>
        [DataMember]
        string Area { get; set; }

        /// <summary>
        /// 服務項目類別
        /// </summary>
        [DataMember]
        HealthStationServiceItem ServiceItem { get; set; }

        /// <summary>
        /// 年之第幾週
        /// </summary>
        [DataMember]
        int? WeekOfYear { get; set; }
    }
}
