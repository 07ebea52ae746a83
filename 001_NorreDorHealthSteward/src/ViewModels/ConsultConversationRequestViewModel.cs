namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// This class represents related consult conversation request view model.
    /// </summary>
    public class ConsultConversationRequestViewModel : ViewModelBase, IConsultConversationRequestViewModel
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the content.
        /// </summary>
        /// <value>
        /// The content.
        /// </value>
        public string Content { get; set; }

        /// <summary>
        /// Gets or sets the rating score.
        /// </summary>
        /// <value>
        /// The rating score.
        /// </value>
        public int? RateScore { get; set; }

        /// <summary>
        /// Gets or sets the row identifier.
        /// </summary>
        /// <value>
        /// The row identifier.
        /// </value>
        public string HeadRowId { get; set; }
        #endregion
    }
}
