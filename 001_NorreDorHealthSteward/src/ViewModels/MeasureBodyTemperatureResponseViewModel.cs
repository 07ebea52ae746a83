/*
 * Carries one body temperature reading with its time, RowId and source type. Temperature is a
 * string marked as required, with a numeric range check set to 30 and 50.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using DralaTix.Validation;

namespace NorreDor.HealthSteward.ViewModels
{
    public class MeasureBodyTemperatureResponseViewModel : ViewModelBase
    {
        [DataMember]
        public DateTime MeasureDatetime { get; set; }
        /// <summary>
        /// Kept as a string, so the validation attributes, not the type, require a numeric value.
        /// </summary>
        [DataMember]
        [DisplayName("體溫")]
        [RequiredValidation]
        [NumericRangeValidation(30, 50, ErrorMessage = "{0} 請輸入30-50的數字")]
        public string Temperature { get; set; }
        [DataMember]
        public string RowId { get; set; }
        [DataMember]
        public ExamineSourceType SourceType { get; set; }
    }
}
