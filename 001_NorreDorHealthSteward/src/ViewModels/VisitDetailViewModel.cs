/*
 * Holds one visit record's details for display: its schedule link, member, start and end times,
 * status, remarks and two lists of to-do items. The nullable times are also exposed as read-only
 * HH:mm strings for the view.
 */
using System;
using System.Collections.Generic;

namespace NorreDor.HealthSteward.ViewModels
{
    public class VisitDetailViewModel
    {
        public string RowId { get; set; }
        public long VisitRecordSeq { get; set; }
        public string ScheduleRowId { get; set; }
        public long MemberSeq { get; set; }
        public DateTime? BeginDatetime { get; set; }
        public DateTime? EndDatetime { get; set; }
        public VisitScheduleStatus VisitStatus { get; set; }

        /// <summary>
        /// Empty when BeginDatetime is null; otherwise only the 24-hour time is kept, e.g. a start
        /// at 14:05 on any day gives "14:05".
        /// </summary>
        public string VisitBeginTime
        {
            get
            {
                string Result = string.Empty;
                if (this.BeginDatetime != null)
                {
                    Result = this.BeginDatetime.Value.ToString("HH:mm");
                }
                return Result;
            }
        }

        /// <summary>
        /// Same rule as VisitBeginTime, applied to EndDatetime on its own, so an end time can show
        /// while the start time is blank.
        /// </summary>
        public string VisitEndTime
        {
            get
            {
                string Result = string.Empty;
                if (this.EndDatetime != null)
                {
                    Result = this.EndDatetime.Value.ToString("HH:mm");
                }
                return Result;
            }
        }

        public string Remarks { get; set; }
        public List<VisitToDoViewModel> LastVisitToDoViewModeles { get; set; }
        public List<VisitToDoViewModel> VisitToDoViewModeles { get; set; }
    }
}
