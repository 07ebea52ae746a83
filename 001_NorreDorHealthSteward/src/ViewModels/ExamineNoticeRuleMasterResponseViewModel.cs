/*
 * Holds one examine notice rule: its key, who created and last modified it and when, a code and
 * description, an int enabled value, an operator code, and an optional validity window.
 */
using System;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    public class ExamineNoticeRuleMasterResponseViewModel : ViewModelBase
    {
        [DataMember]
        public long Seq { get; set; }

        [DataMember]
        public string CreateUser { get; set; }

        [DataMember]
        public DateTime CreateDateTime { get; set; }

        [DataMember]
        public string ModifyUser { get; set; }

        [DataMember]
        public DateTime ModifyDateTime { get; set; }

        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// An int rather than a bool here, so callers compare it against numeric values.
        /// </summary>
        [DataMember]
        public int Enabled { get; set; }

        [DataMember]
        public int Operator { get; set; }

        /// <summary>
        /// Each bound may be null on its own, and nothing here checks that the begin date comes
        /// before the end date.
        /// </summary>
        [DataMember]
        public DateTime? ValidDateBegin { get; set; }

        [DataMember]
        public DateTime? ValidDateEnd { get; set; }
    }

}
