using System.ComponentModel;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 雲端資料存取授權請求 ViewModel
    /// </summary>
    public interface ICloudDataAuthRequestViewModel : IViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// 血壓模組分享選項
        /// </summary>
        [DataMember]
        bool BloodPressureAuth { get; set; }

        /// <summary>
        /// 血糖模組分享選項
        /// </summary>
        [DataMember]
        bool BloodGlucoseAuth { get; set; }

        /// <summary>
        /// 走路模組分享選項
        /// </summary>
        [DataMember]
        bool WalkAuth { get; set; }

        /// <summary>
        /// BMI模組分享選項
        /// </summary>
        [DataMember]
        bool BmiAuth { get; set; }

        /// <summary>
        /// 吃藥模組分享選項
        /// </summary>
        [DataMember]
        bool MedicineAuth { get; set; }

        /// <summary>
        /// 飲食模組分享選項
        /// </summary>
        [DataMember]
        bool DietAuth { get; set; }
    }
}
