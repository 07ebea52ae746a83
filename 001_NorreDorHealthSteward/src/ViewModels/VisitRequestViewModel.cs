/*
 * Collects every field a visit request may need in one object: member and hospital identifiers and
 * several row ids, schedule date and month, admin flag, remarks, cancel reason, two statuses, page
 * index, QR code, signature image, a to-do item, visit begin and end times, and a begin flag.
 */
using System;

namespace NorreDor.HealthSteward.ViewModels
{
    public class VisitRequestViewModel
    {
        public string MemberRowId { get; set; }
        public string HospitalCode { get; set; }
        public string RowId { get; set; }
        public string ScheduleRowId { get; set; }
        public string VisitRowId { get; set; }

        public DateTime? ScheduleDateTime { get; set; }
        public DateTime? ScheduleMonth { get; set; }

        public bool IsAdmin { get; set; }

        public string Remarks { get; set; }
        public string CaneclReason { get; set; }
        public VisitScheduleStatus? VisitStatus { get; set; }
        public VisitScheduleStatus? ResultStatus { get; set; }
        public int PageIndex { get; set; }

        public string QrCode { get; set; }

        public byte[] SignatureImage { get; set; }


        #region 代辦事項
        public string ToDoRowId { get; set; }
        public string ToDoContent { get; set; }
        public bool ToDoCheck { get; set; }
        #endregion

        #region 就醫時間
        /// <summary>
        /// Unlike ScheduleDateTime, the visit times are not nullable and read as DateTime.MinValue
        /// when unset.
        /// </summary>
        public DateTime VisitBeginDateTime { get; set; }

        public DateTime VisitEndDateTime { get; set; }
        #endregion

        #region 就醫開始/結束
        public bool IsBegin { get; set; }

        #endregion
    }
}
