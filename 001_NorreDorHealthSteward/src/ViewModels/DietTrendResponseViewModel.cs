/*
 * Carries a diet trend: a list of daily diet heads, the date-interval type the query used, and a
 * total page count for paging.
 */
using System.Collections.Generic;

namespace NorreDor.HealthSteward.ViewModels
{
    public class DietTrendResponseViewModel : ViewModelBase, IDietTrendResponseViewModel<DietHeadResponseViewModel>
    {
        /// <summary>
        /// 日期查詢時。日期筆數。
        /// </summary>
        public int TotalPageCount
        {
            get;
            set;
        }
        /// <summary>
        /// 查詢類型
        /// </summary>
        public DateIntervalType DateInterval
        {
            get;
            set;
        }

        public List<DietHeadResponseViewModel> TrendList { get; set; }
    }
}
