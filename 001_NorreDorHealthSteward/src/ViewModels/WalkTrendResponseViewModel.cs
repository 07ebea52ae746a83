using System.Collections.Generic;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 步數趨勢: the day totals, grouped and paged as DateInterval and TotalPageCount say.
    /// </summary>
    public class WalkTrendResponseViewModel : ViewModelBase, IRecordTrendResponseViewModel<WalkTrendItemResponseViewModel>
    {
        [DataMember]
        public int TotalPageCount { get; set; }
        [DataMember]
        public DateIntervalType DateInterval { get; set; }
        [DataMember]
        public List<WalkTrendItemResponseViewModel> TrendList { get; set; }
    }
}
