using System;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// This class represents related medicine add update request view model.
    /// </summary>
    public class MedicineAddUpdateRequestViewModel : ViewModelBase, IMedicineAddUpdateRequestViewModel
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the expiration date.
        /// </summary>
        /// <value>
        /// The expiration date.
        /// </value>
        public DateTime ExpirationDate { get; set; }

        /// <summary>
        /// Gets or sets the remarks.
        /// </summary>
        /// <value>
        /// The remarks.
        /// </value>
        public string Remarks { get; set; }

        /// <summary>
        /// 图片內容.
        /// </summary>
        /// <value>
        /// The photo.
        /// </value>
        public byte[] Photo { get; set; }

        /// <summary>
        /// Gets a value indicating whether the rowid.
        /// </summary>
        /// <value>
        /// The rowuid.
        /// </value>
        public string RowId { get; set; }
        #endregion
    }
}
