/*
 * Carries one app notice: its category, title, body text, a target kind with a target row id, an
 * optional date and date-time, and a boolean status.
 */
using System;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    public class AppNoticeItemResponseViewModel : ViewModelBase
    {
        [DataMember]
        public string RowId { get; set; }
        [DataMember]
        public AppNoticeCategory Category { get; set; } 
        [DataMember]
        public string Title { get; set; }
        [DataMember]
        public string Content { get; set; }
        [DataMember]
        public AppNoticeTarget Target { get; set; }
        [DataMember]
        public string TargetRowId { get; set; }
        /// <summary>
        /// Both dates are nullable, so either may be absent, and nothing here keeps them consistent
        /// with each other.
        /// </summary>
        [DataMember]
        public DateTime? NoticeDate { get; set; }
        [DataMember]
        public DateTime? NoticeDatetime { get; set; }
        [DataMember]
        public bool Status { get; set; }
    }
}
