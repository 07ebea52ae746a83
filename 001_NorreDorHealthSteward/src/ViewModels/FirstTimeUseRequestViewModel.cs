using System;
using System.ComponentModel;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// This class represents related first time use request view model.
    /// </summary>
    public class FirstTimeUseRequestViewModel : ViewModelBase, IFirstTimeUseRequestViewModel
    {
        #region Public Properties

        /// <summary>
        /// 隐私权政策Row Id.
        /// </summary>
        /// <value>
        /// The privacy policy row identifier.
        /// </value>
        public string PrivacyPolicyRowId { get; set; }

        /// <summary>
        /// 隐私权政策内容.
        /// </summary>
        /// <value>
        /// The privacy policy content.
        /// </value>
        public string PrivacyPolicyContent { get; set; }

        /// <summary>
        /// 同意云端储存敘述內容.
        /// </summary>
        /// <value>
        /// The save in cloud content.
        /// </value>
        public string SaveInCloudContent { get; set; }

        /// <summary>
        /// 生日.
        /// </summary>
        /// <value>
        /// The birth date.
        /// </value>
        [DisplayName("生日")]
        public DateTime BirthDate { get; set; }

        /// <summary>
        /// 身高.
        /// </summary>
        /// <value>
        /// The height.
        /// </value>
        [DisplayName("身高")]
        public double Height { get; set; }

        /// <summary>
        /// 體重.
        /// </summary>
        /// <value>
        /// The weight.
        /// </value>
        [DisplayName("體重")]
        public double Weight { get; set; }

        /// <summary>
        /// 性別.
        /// </summary>
        /// <value>
        /// The sex.
        /// </value>
        [DisplayName("性別")]
        public int Sex { get; set; }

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

        /// <summary>
        /// 是否忽略基本資料
        /// </summary>
        /// <value>
        /// 是否忽略基本資料.
        /// </value>
        public bool IgnoreBasicData { get; set; }

        /// <summary>
        /// HeadImage.
        /// </summary>
        public byte[] HeadImage { get; set; }



        #endregion
    }
}
