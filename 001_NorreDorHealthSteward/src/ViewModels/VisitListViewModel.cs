/*
 * One row of a visit list: the member, the visit's time span and its status, with two read-only
 * properties that turn these into display text.
 */
using System;

namespace NorreDor.HealthSteward.ViewModels
{
    public class VisitListViewModel
    {
        public string RowId { get; set; }
        public string MemberRowId { get; set; }
        public string MemberName { get; set; }
        public DateTime? BeginDatetime { get; set; }
        public DateTime? EndDatetime { get; set; }
        public VisitScheduleStatus VisitStatus { get; set; }
        public VisitInputSource? InputSource { get; set; }

        /// <summary>
        /// Joins the two times with "~", e.g. 09:00 and 10:30 give "09:00~10:30", a start only
        /// gives "09:00~", an end only gives "~10:30", and neither gives "~".
        /// </summary>
        public string VisitTime
        {
            get
            {
                string Result = string.Empty;
                if (BeginDatetime != null)
                {
                    Result = BeginDatetime.Value.ToString("HH:mm");
                }
                if (EndDatetime != null)
                {
                    Result = Result + "~" + this.EndDatetime.Value.ToString("HH:mm");
                }
                else
                {
                    // Without an end time the "~" is still appended, so the text always contains
                    // exactly one "~".
                    Result = String.Format("{0}~", Result);
                }
                return Result;
            }
        }

        public string VisitStatusDesc
        {
            get
            {
                // Finish, Cancel and NotFinish get fixed labels; None and any other value give an
                // empty string.
                switch (this.VisitStatus)
                {
                    case VisitScheduleStatus.Finish: return "已完成";
                    case VisitScheduleStatus.Cancel: return "已取消";
                    case VisitScheduleStatus.NotFinish: return "未完成";
                    case VisitScheduleStatus.None:
                    default: return "";
                }
            }
        }
    }
}
