namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// This class represents diet description request view model.
    /// </summary>
    public class DietDescRequestViewModel : ViewModelBase, IDietDescRequestViewModel
    {
        #region Public Properties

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
