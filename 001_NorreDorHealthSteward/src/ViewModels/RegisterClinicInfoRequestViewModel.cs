namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// This class represents related register clinic info request view model.
    /// </summary>
    public class RegisterClinicInfoRequestViewModel : ViewModelBase, IRegisterClinicInfoRequestViewModel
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
        /// Gets or sets the division code.
        /// </summary>
        /// <value>
        /// The division code.
        /// </value>
        public string DivisionCode { get; set; }
        #endregion

    }
}
