using System.ComponentModel;
using System.Runtime.Serialization;
using DralaTix.Validation;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// This class represents related measure blood pressure request view model.
    /// </summary>
    public class MeasureBloodPressureRequestViewModel : MeasureBloodPressureViewModelBase, IMeasureBloodPressureRequestViewModel
    {
        #region Overridden Public Properties

        /// <summary>
        /// Gets or sets the systolic blood pressure.
        /// </summary>
        /// <value>
        /// The systolic blood pressure.
        /// </value>
        [DataMember]
        [DisplayName("收縮壓")]
        [RequiredValidation]
        [NumericRangeValidation(0, 300, ErrorMessage = "{0} 請輸入0-300的數字")]
        public override string SystolicBloodPressure { get; set; }

        /// <summary>
        /// Gets or sets the diastolic blood pressure.
        /// </summary>
        /// <value>
        /// The diastolic blood pressure.
        /// </value>
        [DataMember]
        [DisplayName("舒張壓")]
        [RequiredValidation]
        [NumericRangeValidation(0, 300, ErrorMessage = "{0} 請輸入0-300的數字")]
        public override string DiastolicBloodPressure { get; set; }

        /// <summary>
        /// Gets or sets the pulse.
        /// </summary>
        /// <value>
        /// The pulse.
        /// </value>
        [DataMember]
        [DisplayName("脈搏")]
        [RequiredValidation]
        [NumericRangeValidation(0, 200, ErrorMessage = "{0} 請輸入0-200的數字")]
        public override string Pulse { get; set; }
        #endregion

    }
}
