namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// This class represents related news item request view model.
    /// </summary>
    public class NewsItemRequestViewModel : ViewModelBase, INewsItemRequestViewModel
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the type of the news tab.
        /// </summary>
        /// <value>
        /// The type of the news tab.
        /// </value>
        public NewsTabType NewsTabType { get; set; }

        /// <summary>
        /// Gets or sets the current page.
        /// </summary>
        /// <value>
        /// The current page.
        /// </value>
        public int CurrentPage { get; set; }

        /// <summary>
        /// Gets or sets the keyword.
        /// </summary>
        /// <value>
        /// The keyword.
        /// </value>
        public string Keyword { get; set; }
        #endregion
    }
}
