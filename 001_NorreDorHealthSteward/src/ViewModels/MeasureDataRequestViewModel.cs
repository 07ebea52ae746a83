namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// This class represents request view model of measure data.
    /// </summary>
    public class MeasureDataRequestViewModel : ViewModelBase, IMeasureDataRequestViewModel
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the type of the measure tab.
        /// </summary>
        /// <value>
        /// The type of the measure tab.
        /// </value>
        public MeasureTabType MeasureTabType { get; set; }

        /// <summary>
        /// Gets or sets the type of the measure data.
        /// </summary>
        /// <value>
        /// The type of the measure data.
        /// </value>
        public MeasureDataType MeasureDataType { get; set; }

        /// <summary>
        /// Gets or sets the type of the search.
        /// </summary>
        /// <value>
        /// The type of the search.
        /// </value>
        public MeasureDataSearchType SearchType { get; set; }

        /// <summary>
        /// Gets or sets the row identifier.
        /// </summary>
        /// <value>
        /// The row identifier.
        /// </value>
        public string RowId { get; set; }

        /// <summary>
        /// 關聯 RowId 來源類別
        /// </summary>
        public LinkRowIdSourceType RowIdSourceType { get; set; }
        #endregion
    }
}
