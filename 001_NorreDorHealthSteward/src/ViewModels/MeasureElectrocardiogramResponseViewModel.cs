/*
 * Describes one electrocardiogram record: a measure date and a separate measure date-time, report
 * type and status strings, a report path and a RowId.
 */
using System;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    public class MeasureElectrocardiogramResponseViewModel : ViewModelBase
    {
        /// <summary>
        /// MeasureDate and MeasureDatetime are set independently, and nothing here derives one from
        /// the other.
        /// </summary>
        [DataMember]
        public DateTime MeasureDate { get; set; }
        [DataMember]
        public DateTime MeasureDatetime { get; set; }
        [DataMember]
        public string ReportType { get; set; }
        [DataMember]
        public string ReportStatus { get; set; }
        [DataMember]
        public string ReportPath { get; set; }
        [DataMember]
        public string RowId { get; set; }
    }

}
