using DralaTix.Validation;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// Class DietUpdateRequestViewModel
    /// </summary>
    /// <seealso cref="DietAddRequestViewModel" />
    /// <seealso cref="IDietUpdateRequestViewModel" />
    public class DietUpdateRequestViewModel : DietAddRequestViewModel, IDietUpdateRequestViewModel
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
