namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// This class represents related medicine request view model.
    /// </summary>
    public class MedicineRequestViewModel : ViewModelBase, IMedicineRequestViewModel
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
