using System;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// This class represents related register clinic status request view model.
    /// </summary>
    public class RegisterClinicStatusRequestViewModel : ViewModelBase, IRegisterClinicStatusRequestViewModel
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the row identifier.
        /// </summary>
        /// <value>
        /// The row identifier.
        /// </value>
        public string RowId { get; set; }
        /// <summary>
        /// Gets or sets the clinic code.
        /// </summary>
        /// <value>
        /// The clinic code.
        /// </value>
        public string ClinicCode { get; set; }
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
        #endregion

    }
}
