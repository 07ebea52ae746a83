namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// This class represents request view model of match organization.
    /// </summary>
    public class MatchOrganizationRequestViewModel : ViewModelBase, IMatchOrganizationRequestViewModel
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the hospital code.
        /// </summary>
        /// <value>
        /// The hospital code.
        /// </value>
        public string HospitalCode { get; set; }

        /// <summary>
        /// Gets or sets the organization code.
        /// </summary>
        /// <value>
        /// The organization code.
        /// </value>
        public string OrganizationCode { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [agree organization switch].
        /// </summary>
        /// <value>
        /// <c>true</c> if [agree organization switch]; otherwise, <c>false</c>.
        /// </value>
        public bool AgreeOrganizationSwitch { get; set; }

        /// <summary>
        /// Gets or sets the apply care member row identifier.
        /// </summary>
        /// <value>
        /// The apply care member row identifier.
        /// </value>
        public string ApplyCareMemberRowId { get; set; }
        #endregion
    }
}
