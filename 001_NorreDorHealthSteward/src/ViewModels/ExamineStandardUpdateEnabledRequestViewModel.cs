using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// This class represents request view model to update examine standard enabled.
    /// </summary>
    public class ExamineStandardUpdateEnabledRequestViewModel
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the row identifier.
        /// </summary>
        /// <value>
        /// The row identifier.
        /// </value>
        [DataMember]
        public string RowId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="ExamineStandardUpdateEnabledRequestViewModel" /> is enabled.
        /// </summary>
        /// <value>
        ///   <c>true</c> if enabled; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public bool Enabled { get; set; }

        /// <summary>
        /// Gets or sets the type of the source.
        /// </summary>
        /// <value>
        /// The type of the source.
        /// </value>
        [DataMember]
        public StandardSettingSourceType SourceType { get; set; }
        #endregion
    }
}
