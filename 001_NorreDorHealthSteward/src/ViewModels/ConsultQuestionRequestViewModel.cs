using System.ComponentModel;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// This class represents related consult question request view model.
    /// </summary>
    public class ConsultQuestionRequestViewModel : ViewModelBase, IConsultQuestionRequestViewModel
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        /// <value>
        /// The title.
        /// </value>
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets the category.
        /// </summary>
        /// <value>
        /// The category.
        /// </value>
        public ConsultCategory Category { get; set; }

        /// <summary>
        /// Gets or sets the content.
        /// </summary>
        /// <value>
        /// The content.
        /// </value>
        public string Content { get; set; }

        /// <summary>
        /// Gets or sets the row identifier.
        /// </summary>
        /// <value>
        /// The row identifier.
        /// </value>
        public string RowId { get; set; }
        #endregion
    }
}
