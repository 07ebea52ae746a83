using System.ComponentModel;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// This class represents cloud data authrization request view model.
    /// </summary>
    public class CloudDataAuthRequestViewModel : ViewModelBase, ICloudDataAuthRequestViewModel
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets a value indicating whether [blood pressure auth].
        /// </summary>
        /// <value>
        ///   A value indicating whether [blood pressure auth].
        /// </value>
        [DisplayName("血壓")]
        public bool BloodPressureAuth { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [blood glucose auth].
        /// </summary>
        /// <value>
        ///   A value indicating whether [blood glucose auth].
        /// </value>
        [DisplayName("血糖")]
        public bool BloodGlucoseAuth { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [walk auth].
        /// </summary>
        /// <value>
        ///   A value indicating whether [walk auth].
        /// </value>
        [DisplayName("走路")]
        public bool WalkAuth { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [BMI auth].
        /// </summary>
        /// <value>
        ///   A value indicating whether [BMI auth].
        /// </value>
        [DisplayName("BMI")]
        public bool BmiAuth { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [medicine auth].
        /// </summary>
        /// <value>
        ///   A value indicating whether [medicine auth].
        /// </value>
        [DisplayName("用藥")]
        public bool MedicineAuth { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [diet auth].
        /// </summary>
        /// <value>
        ///   A value indicating whether [diet auth].
        /// </value>
        [DisplayName("飲食")]
        public bool DietAuth { get; set; }

        #endregion
    }
}
