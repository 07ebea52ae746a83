using System.ComponentModel;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 行事曆行程項目請求檢視模型
    /// </summary>
    public class CalendarEventRequestViewModel : ViewModelBase, ICalendarEventRequestViewModel
    {
        /// <summary>
        /// 行事曆行程項目-資料識別碼
        /// </summary>
        [DisplayName("資料識別碼")]
        public string RowId { get; set; }
     
    }
}
