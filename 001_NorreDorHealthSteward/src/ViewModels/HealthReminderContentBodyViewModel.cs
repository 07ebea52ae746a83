/*
 * Carries one health reminder content row. It holds keys that link it to a head, a member, an
 * item, an optional standard and optional exam records, along with the value, reference text, unit
 * and exam time. A nullable rank drives the RankColor property, which is worked out again on every
 * read.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    public class HealthReminderContentBodyViewModel : ViewModelBase
    {
        [DataMember]
        public long Seq { get; set; }
        [DataMember]
        public long HeadSeq { get; set; }
        [DataMember]
        public long MemberSeq { get; set; }
        [DataMember]
        public long ItemSeq { get; set; }
        [DataMember]
        public string Code { get; set; }
        [DataMember]
        public string ShortName { get; set; }
        /// <summary>
        /// Value and Reference are strings, so numeric results are kept as text and not checked
        /// here.
        /// </summary>
        [DataMember]
        public string Value { get; set; }
        [DataMember]
        public string Reference { get; set; }
        [DataMember]
        public long? StandardSeq { get; set; }
        [DataMember]
        public int? Rank { get; set; }
        [DataMember]
        public Color RankColor
        {
            get
            {
                // Black is the default, so a null Rank or any number other than 1, 2 or 3, such as
                // 0 or 4, shows as black.
                var color = Color.Black;
                // Maps Rank to a System.Drawing color: 1 gives green, 2 gives the RGB color 240,
                // 233, 46, and 3 gives red.
                switch (Rank)
                {
                    case 1:
                        color = Color.Green;
                        break;
                    case 2:
                        color = Color.FromArgb(240, 233, 46);
                        break;
                    case 3:
                        color = Color.Red;
                        break;
                }
                return color;
            }
        }
        [DataMember]
        public long? ExamineHeadSeq { get; set; }
        [DataMember]
        public long? ExamineBodySeq { get; set; }
        [DataMember]
        public string Unit { get; set; }
        [DataMember]
        public DateTime? ExamineDateTime { get; set; }
        /// <summary>
        /// Non-nullable, unlike ExamineDateTime, so an unset value is DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime LastModifyDate { get; set; }
        /// <summary>
        /// SourceSeq and SourceTable are both nullable and are set independently of each other.
        /// </summary>
        [DataMember]
        public long? SourceSeq { get; set; }
        [DataMember]
        public int? SourceTable { get; set; }
    }
}
