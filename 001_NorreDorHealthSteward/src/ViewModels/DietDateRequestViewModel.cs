using System;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// This class represents diet date request view model.
    /// </summary>
    public class DietDateRequestViewModel : ViewModelBase, IDietDateRequestViewModel
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the date.
        /// </summary>
        /// <value>
        /// The date.
        /// </value>
        public DateTime Date { get; set; }
        #endregion
    }
}
