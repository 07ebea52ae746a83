using System;
using System.ComponentModel;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 行事曆項目請求檢視模型
    /// </summary>
    public class CalendarItemRequestViewModel : ViewModelBase, ICalendarItemRequestViewModel
    {
        /// <summary>
        ///  選取日期
        /// </summary>
        [DisplayName("日期")]
        public DateTime Date { get; set; }
    }
}
