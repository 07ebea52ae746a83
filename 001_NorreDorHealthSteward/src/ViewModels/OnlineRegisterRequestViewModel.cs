using System;
using System.ComponentModel;
using DralaTix.Validation;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// This class represents request view model of online register.
    /// </summary>
    public class OnlineRegisterRequestViewModel : ViewModelBase, IOnlineRegisterRequestViewModel
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the clinic date.
        /// </summary>
        /// <value>
        /// The clinic date.
        /// </value>
        public DateTime ClinicDate { get; set; }

        /// <summary>
        /// Gets or sets the time slot.
        /// </summary>
        /// <value>
        /// The time slot.
        /// </value>
        public int TimeSlot { get; set; }

        /// <summary>
        /// Gets or sets the division code.
        /// </summary>
        /// <value>
        /// The division code.
        /// </value>
        public string DivisionCode { get; set; }

        /// <summary>
        /// Gets or sets the clinic code.
        /// </summary>
        /// <value>
        /// The clinic code.
        /// </value>
        public string ClinicCode { get; set; }

        /// <summary>
        /// Gets or sets the doctor code.
        /// </summary>
        /// <value>
        /// The doctor code.
        /// </value>
        public string DoctorCode { get; set; }

        /// <summary>
        /// Gets or sets the identity key.
        /// </summary>
        /// <value>
        /// The identity key.
        /// </value>
        public string IdentityKey { get; set; }

        /// <summary>
        /// 身分證字號.
        /// </summary>
        /// <value>
        /// The identifier no.
        /// </value>
        [DisplayName("身分證字號")]
        [RequiredValidation]
        [IdNoValidation(ErrorMessage = "不是有效的{0}")]
        public string IdNo { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; set; }

        /// <summary>
        /// 生日.
        /// </summary>
        /// <value>
        /// The birth date.
        /// </value>
        [DisplayName("生日")]
        [RequiredValidation]
        [BirthDateValidation]
        public DateTime BirthDate { get; set; }

        /// <summary>
        /// Unlike IdNo and BirthDate, this property has no validation attributes, so attribute
        /// checks accept a null or empty value. It is the only property in this class without a
        /// summary.
        /// </summary>
        public string RowId { get; set; }
        #endregion
    }
}
