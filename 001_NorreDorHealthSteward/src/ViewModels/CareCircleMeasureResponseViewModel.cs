/*
 * Shapes one measurement for display: head sequence and row id, date and time, type and name,
 * three MeasureBaseItem slots (left, center, right), a shared unit, and a list of record view
 * models.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
  
    public class CareCircleMeasureResponseViewModel : ViewModelBase
    {
        [DataMember]
        public long HeadSeq { get; set; }
        [DataMember]
        public DateTime MeasureDate { get; set; }
        [DataMember]
        public DateTime MeasureDateTime { get; set; }
        [DataMember]
        public string MeasureType { get; set; }
        [DataMember]
        public string MeasureName { get; set; }
        [DataMember]
        public MeasureBaseItem LeftMeasure { get; set; }
        [DataMember]
        public MeasureBaseItem CenterMeasure { get; set; }
        [DataMember]
        public MeasureBaseItem RightMeasure { get; set; }
        [DataMember]
        public string Unit { get; set; }
        [DataMember]
        public string  HeadRowId { get; set; }
        /// <summary>
        /// RecordListData is a public field rather than a property, and it stays null until
        /// something assigns it.
        /// </summary>
        [DataMember]
        public List<CareCircleMeasureRecordResponseViewModel> RecordListData;

        /// <summary>
        /// Each slot holds a code, a string value, its own unit and a nullable Rank that is null
        /// when no rank was given.
        /// </summary>
        public class MeasureBaseItem
        {
            public string Code { get; set; }
            public string Value { get; set; }


            public string Unit { get; set; }
            public int? Rank { get; set; }
        }
    }
}
