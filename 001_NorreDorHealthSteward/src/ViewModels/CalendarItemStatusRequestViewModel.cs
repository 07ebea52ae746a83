using System.ComponentModel;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// This class represents related calendar item status request view model.
    /// </summary>
    public class CalendarItemStatusRequestViewModel : ViewModelBase, ICalendarItemStatusRequestViewModel
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the row identifier.
        /// </summary>
        /// <value>
        /// The row identifier.
        /// </value>
        [DisplayName("資料識別碼")]
        public string RowId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is finished.
        /// </summary>
        /// <value>
        /// A value indicating whether this instance is finished.
        /// </value>
        [DisplayName("是否完成")]
        public bool IsFinished { get; set; }
        #endregion
    }
}
