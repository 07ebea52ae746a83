using System;
using System.ComponentModel;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 行事曆區塊請求檢視模型
    /// </summary>
    public class CalendarBlocksRequestViewModel : ViewModelBase, ICalendarBlocksRequestViewModel
    {
        /// <summary>
        ///  日期-起
        /// </summary>
        [DisplayName("起始日期")]
        public DateTime DateBegin { get; set; }

        /// <summary>
        /// 日期-迄
        /// </summary>
        [DisplayName("結束日期")]
        public DateTime DateEnd { get; set; }
    }
}
