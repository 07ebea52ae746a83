/*
 * One scheduled visit in a list, with two values worked out from ScheduleDate against the current
 * clock.
 */
using System;

namespace NorreDor.HealthSteward.ViewModels
{
    public class VisitScheduleListViewModel
    {
        public string RowId { get; set; }
        public string MemberName { get; set; }
        public string MemberRowId { get; set; }
        public DateTime ScheduleDate { get; set; }
        public VisitScheduleStatus Status { get; set; }
        public string CancelReason { get; set; }
        public string VisitOrgName { get; set; }
        public string VisitStatus { get; set; }
        public string Remarks { get; set; }

        /// <summary>
        /// 可否取消
        /// </summary>
        public bool CanCancel
        {
            // Stays true when ScheduleDate is unset (MinValue) or today's date is not yet past it.
            // Since ScheduleDate keeps its time, a visit at 14:00 today is still cancellable.
            get
            {
                bool Result = true;

                if (this.ScheduleDate != DateTime.MinValue && DateTime.Now.Date > this.ScheduleDate)
                {
                    Result = false;
                }
                return Result;
            }
        }

        /// <summary>
        /// Whole days until the visit, cut down toward zero: 36 hours ahead gives 1, under 24 hours
        /// gives 0, and a past or unset date gives 0.
        /// </summary>
        public int DayCount
        {
            get
            {
                int Result = 0;

                if (this.ScheduleDate != DateTime.MinValue && DateTime.Now < this.ScheduleDate)
                {
                    Result = (int)(this.ScheduleDate - DateTime.Now).TotalDays;
                }
                return Result;
            }
        }
    }
}
