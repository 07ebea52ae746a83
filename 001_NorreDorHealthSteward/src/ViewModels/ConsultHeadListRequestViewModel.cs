using System.ComponentModel;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// This class represents related consult head list request view model.
    /// </summary>
    public class ConsultHeadListRequestViewModel : ViewModelBase, IConsultHeadListRequestViewModel
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the category.
        /// </summary>
        /// <value>
        /// The category.
        /// </value>
        public ConsultCategory Category { get; set; }

        /// <summary>
        /// Gets or sets the current page.
        /// </summary>
        /// <value>
        /// The current page.
        /// </value>
        public int CurrentPage { get; set; } = 1;

        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        /// <value>
        /// The title.
        /// </value>
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        /// <value>
        /// The status.
        /// </value>
        public ConsultStatus? Status { get; set; }

        /// <summary>
        /// Gets or sets the hospital patient row identifier.
        /// </summary>
        /// <value>
        /// The hospital patient row identifier.
        /// </value>
        public string HospitalPatientRowId { get; set; }
        #endregion
    }

}
