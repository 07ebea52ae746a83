/*
 * Summary figures for a member's page. The nullable dates and sequence numbers stay null when
 * there is no such record, while the two counts default to zero.
 */
using System;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 會員詳細資料的區塊: the newest dates and counts shown on a member's page.
    /// </summary>
    public class MemberDetailBlockViewModel : ViewModelBase
    {
        [DataMember]
        public DateTime? NewestScheduleDate { get; set; }
        [DataMember]
        public int NoAnswerCount { get; set; }
        [DataMember]
        public int LongCareServiceCount { get; set; }
        [DataMember]
        public DateTime? GdsDateTime { get; set; }
        /// <summary>
        /// Nullable, like GdsDateTime, so the absence of a record reads as null rather than as
        /// sequence 0.
        /// </summary>
        [DataMember]
        public long? GdsSeq { get; set; }
        [DataMember]
        public DateTime? AD8DateTime { get; set; }
        [DataMember]
        public long? AD8Seq { get; set; }
        /// <summary>
        /// Null here means no exam date is known, which is kept apart from DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime? ExamineDate { get; set; }
    }
}
