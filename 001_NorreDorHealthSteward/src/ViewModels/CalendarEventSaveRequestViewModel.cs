using System;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 行程項目儲存請求檢視模型
    /// </summary>
    public class CalendarEventSaveRequestViewModel : ViewModelBase, ICalendarEventSaveRequestViewModel
    {
        /// <summary>
        /// 識別碼
        /// </summary>
        [DataMember]
        public string RowId { get; set; }

        /// <summary>
        /// 事件類型
        /// </summary>
        [DataMember]
        public CalendarEventCategory Category { get; set; }

        /// <summary>
        /// 行程類型（ 醫生門診 / 關懷訪視 / 新增行程 ）
        /// </summary>
        [DataMember]
        public CalendarScheduleType Type { get; set; }

        /// <summary>
        /// 標題
        /// </summary>
        [DataMember]
        public String Name { get; set; }

        /// <summary>
        /// 行事曆日期
        /// </summary>
        [DataMember]
        public DateTime EventDate { get; set; }

        /// <summary>
        /// 起始時間
        /// </summary>
        [DataMember]
        public DateTime DatetimeBegin { get; set; }

        /// <summary>
        /// 結束時間
        /// </summary>
        [DataMember]
        public DateTime DatetimeEnd { get; set; }

        /// <summary>
        /// 通知時間
        /// </summary>
        [DataMember]
        public CalendarReminderTime ReminderTime { get; set; }

        /// <summary>
        /// 場所
        /// </summary>
        [DataMember]
        public String Location { get; set; }

        /// <summary>
        /// 備註
        /// </summary>
        [DataMember]
        public String Remark { get; set; }

        /// <summary>
        /// 狀態
        /// </summary>
        [DataMember]
        public CalendarEventStatus Status { get; set; }

        /// <summary>
        /// 來源-0:關懷代檢；1:關懷訪視；
        /// </summary>
        [DataMember]
        public int? Source { get; set; }

        /// <summary>
        /// 來源資料流水號（對象為醫療院所時儲存專科就診檔流水號）
        /// </summary>
        [DataMember]
        public long? SourceSeq { get; set; }

        /// <summary>
        /// 關懷代檢號
        /// </summary>
        [DataMember]
        public long? MemberMasterSeq { get; set; }
       
    }
}
