/*
 * Carries one examine notice item as a set of properties, each tagged with DataMember, on top of
 * whatever ViewModelBase supplies. The links to a schedule, account, identity master, identity
 * detail and member are nullable longs, so a missing link is null rather than zero. The item also
 * carries type, mode and operator codes, texts for its group and reminder titles, and an enabled
 * flag.
 */
using System;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    public class ExamineNoticeItemMasterResponseViewModel : ViewModelBase
    {
        [DataMember]
        public long Seq { get; set; }

        [DataMember]
        public int Type { get; set; }

        [DataMember]
        public int? ChenyStatard { get; set; }

        [DataMember]
        public int CheckMode { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public long? ScheduleSeq { get; set; }

        [DataMember]
        public int Operator { get; set; }
        [DataMember]
        public int FetchType { get; set; }

        /// <summary>
        /// Non-nullable, so an unset value is DateTime.MinValue rather than null.
        /// </summary>
        [DataMember]
        public DateTime LastModifyDate { get; set; }

        [DataMember]
        public string GroupTitle { get; set; }

        [DataMember]
        public string ReminderTitle { get; set; }

        [DataMember]
        public long? AccountMasterSeq { get; set; }

        [DataMember]
        public long? IdentityMasterSeq { get; set; }

        [DataMember]
        public long? IdentityDetailSeq { get; set; }

        [DataMember]
        public bool Enabled { get; set; }

        [DataMember]
        public long? MemberSeq { get; set; }

        /// <summary>
        /// Nullable like ChenyStatard, so both can be absent, unlike the non-nullable Type,
        /// CheckMode, Operator and FetchType codes.
        /// </summary>
        [DataMember]
        public int? InsteadRank { get; set; }

        [DataMember]
        public string RowId { get; set; }
    }

}
