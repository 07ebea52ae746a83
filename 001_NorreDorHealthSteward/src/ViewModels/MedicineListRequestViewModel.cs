namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// This class represents request view model of medicine list.
    /// </summary>
    public class MedicineListRequestViewModel : ViewModelBase, IMedicineListRequestViewModel
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the current page.
        /// </summary>
        /// <value>
        /// The current page.
        /// </value>
        public int CurrentPage { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; set; }
        #endregion
    }
}
