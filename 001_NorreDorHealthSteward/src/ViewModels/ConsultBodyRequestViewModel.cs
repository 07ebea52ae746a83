namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// This class represents related consult body request view model.
    /// </summary>
    public class ConsultBodyRequestViewModel : ViewModelBase, IConsultBodyRequestViewModel
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the head row identifier.
        /// </summary>
        /// <value>
        /// The head row identifier.
        /// </value>
        public string HeadRowId { get; set; }

        /// <summary>
        /// Gets or sets the current page.
        /// </summary>
        /// <value>
        /// The current page.
        /// </value>
        public int CurrentPage { get; set; }

        /// <summary>
        /// Gets or sets the content.
        /// </summary>
        /// <value>
        /// The content.
        /// </value>
        public string Content { get; set; }

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        public ResponseType Type { get; set; }
        #endregion
    }
}
