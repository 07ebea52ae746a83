using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using DralaTix.Validation;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// This class represents related measure blood glucose request view model.
    /// </summary>
    public class MeasureBloodGlucoseRequestViewModel : MeasureBloodGlucoseViewModelBase, IMeasureBloodGlucoseRequestViewModel
    {
        #region Overridden Public Properties

        /// <summary>
        /// Gets or sets the measure datetime.
        /// </summary>
        /// <value>
        /// The measure datetime.
        /// </value>
        [DataMember]
        public override DateTime MeasureDatetime { get; set; }

        /// <summary>
        /// Gets or sets the time slot.
        /// </summary>
        /// <value>
        /// The time slot.
        /// </value>
        [DataMember]
        [DisplayName("量測時間")]
        [RequiredValidation(ErrorMessage = "請選擇 {0}")]
        public override MeasureTimeSlot TimeSlot { get; set; }

        /// <summary>
        /// Gets or sets the blood glucose value.
        /// </summary>
        /// <value>
        /// The blood glucose value.
        /// </value>
        [DataMember]
        [DisplayName("血糖")]
        [RequiredValidation]
        [NumericRangeValidation(0, 999, ErrorMessage = "{0} 請輸入0-999的數字")]
        public override string BloodGlucoseValue { get; set; }

        /// <summary>
        /// Gets or sets the row identifier.
        /// </summary>
        /// <value>
        /// The row identifier.
        /// </value>
        [DataMember]
        public override string RowId { get; set; }

        /// <summary>
        /// Gets or sets the type of the source.
        /// </summary>
        /// <value>
        /// The type of the source.
        /// </value>
        [DataMember]
        public override ExamineSourceType SourceType { get; set; }
        #endregion
    }
}
