/*
 * Describes one calendar event: category, schedule type, name, event date with begin and end
 * times, reminder setting, location, remark, status, an optional source and source sequence, and
 * the owning member's row id.
 */
using System;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    public class CalendarEventResponseViewModel : ViewModelBase
    {
        [DataMember]
        public string RowId { get; set; }

        [DataMember]
        public CalendarEventCategory Category { get; set; }
        [DataMember]
        public CalendarScheduleType Type { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public DateTime EventDate { get; set; }
        /// <summary>
        /// Begin and end are full DateTimes kept beside EventDate; nothing here checks that begin
        /// precedes end or that both fall on EventDate.
        /// </summary>
        [DataMember]
        public DateTime DatetimeBegin { get; set; }
        [DataMember]
        public DateTime DatetimeEnd { get; set; }
        [DataMember]
        public CalendarReminderTime ReminderTime { get; set; }
        [DataMember]
        public string Location { get; set; }
        [DataMember]
        public string Remark { get; set; }
        [DataMember]
        public CalendarEventStatus Status { get; set; }
        /// <summary>
        /// Source and SourceSeq are each nullable and independent; nothing ties one to the other.
        /// </summary>
        [DataMember]
        public Nullable<int> Source { get; set; }
        [DataMember]
        public Nullable<long> SourceSeq { get; set; }
        [DataMember]
        public string MemberRowId { get; set; }
    }
}
