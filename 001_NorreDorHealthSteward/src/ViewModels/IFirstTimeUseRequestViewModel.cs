using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 第一次使用系統時的請求 ViewModel
    /// </summary>
    public interface IFirstTimeUseRequestViewModel : IViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// 隱私權政策RowId
        /// </summary>
        [DataMember]
        string PrivacyPolicyRowId { get; set; }

        /// <summary>
        /// 出生日期
        /// </summary>
        [DataMember]
        DateTime BirthDate { get; set; }

        /// <summary>
        /// 身高
        /// </summary>
        [DataMember]
        double Height { get; set; }

        /// <summary>
        /// 體重
        /// </summary>
        [DataMember]
        double Weight { get; set; }

        /// <summary>
        /// 性別
        /// </summary>
        [DataMember]
        int Sex { get; set; }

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

        /// <summary>
        /// 略過基本資料
        /// </summary>
        [DataMember]
        bool IgnoreBasicData { get; set; }

        /// <summary>
        /// 大頭貼
        /// </summary>
        [DataMember]
        byte[] HeadImage { get; set; }
    }
}
