using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using DralaTix.Validation;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 親友 新增/修改 請求 ViewModel
    /// </summary>
    public interface ICareMemberSaveRequestViewModel : IViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// 是否完成
        /// </summary>
        [DataMember]
        bool Completed { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        [DataMember]
        [DisplayName("姓名")]
        [RequiredValidation]
        string Name { get; set; }

        /// <summary>
        /// 身分證字號
        /// </summary>
        [DataMember]
        [DisplayName("身分證字號")]
        [IdNoValidation]
        string IdNo { get; set; }

        /// <summary>
        /// 性別
        /// </summary>
        [DataMember]
        [DisplayName("性別")]
        Sex Sex { get; set; }

        /// <summary>
        /// 生日
        /// </summary>
        [DataMember]
        [DisplayName("生日")]
        [BirthDateValidation]
        DateTime BirthDate { get; set; }

        /// <summary>
        /// 手機
        /// </summary>
        [DataMember]
        [DisplayName("手機")]
        [RequiredValidation]
        string Phone { get; set; }

        /// <summary>
        /// 電郵
        /// </summary>
        [DataMember]
        [DisplayName("電子郵件")]
        [RequiredValidation]
        string Email { get; set; }

        /// <summary>
        /// 城市
        /// </summary>
        [DataMember]
        [DisplayName("城市")]
        [RequiredValidation]
        string AddressCity { get; set; }

        /// <summary>
        /// 區域
        /// </summary>
        [DataMember]
        [DisplayName("區域")]
        [RequiredValidation]
        string AddressArea { get; set; }

        /// <summary>
        /// 地址
        /// </summary>
        [DataMember]
        [DisplayName("地址")]
        [RequiredValidation]
        string Address { get; set; }

        /// <summary>
        /// 聯絡人姓名
        /// </summary>
        [DataMember]
        [DisplayName("聯絡人姓名")]
        [RequiredValidation]
        string ContactPersonName { get; set; }

        /// <summary>
        /// 聯絡人關係
        /// </summary>
        [DataMember]
        [DisplayName("聯絡人關係")]
        [RequiredValidation]
        string ContactPersonRelation { get; set; }

        /// <summary>
        /// 聯絡人電話
        /// </summary>
        [DataMember]
        [DisplayName("聯絡人電話")]
        [RequiredValidation]
        string ContactPersonPhone { get; set; }

        /// <summary>
        /// 醫院代碼
        /// </summary>
        [DataMember]
        [DisplayName("醫院")]
        [RequiredValidation]
        string HospitalCode { get; set; }

        /// <summary>
        /// 機構代碼
        /// </summary>
        [DataMember]
        [DisplayName("機構")]
        [RequiredValidation]
        string OrganizationCode { get; set; }

        /// <summary>
        /// 可查看
        /// </summary>
        [DataMember]
        bool AgreeOrganizationSwitch { get; set; }

        /// <summary>
        /// 眼科
        /// </summary>
        [DataMember]
        bool DiseaseEye { get; set; }

        /// <summary>
        /// 腎臟科
        /// </summary>
        [DataMember]
        bool DiseaseKidney { get; set; }

        /// <summary>
        /// 肝膽
        /// </summary>
        [DataMember]
        bool DiseaseLiver { get; set; }

        /// <summary>
        /// 老人科
        /// </summary>
        [DataMember]
        bool DiseaseAgeing { get; set; }

        /// <summary>
        /// 高血壓
        /// </summary>
        [DataMember]
        bool DiseaseHypertension { get; set; }

        /// <summary>
        /// 心臟科
        /// </summary>
        [DataMember]
        bool DiseaseHeart { get; set; }

        /// <summary>
        /// 糖尿病
        /// </summary>
        [DataMember]
        bool DiseaseDiabetes { get; set; }

        /// <summary>
        /// 胃腸科
        /// </summary>
        [DataMember]
        bool DiseaseStomach { get; set; }

        /// <summary>
        /// 骨科
        /// </summary>
        [DataMember]
        bool DiseaseBone { get; set; }

        /// <summary>
        /// 其他
        /// </summary>
        [DataMember]
        bool DiseaseOther { get; set; }

        /// <summary>
        /// 其他文字描述
        /// </summary>
        [DataMember]
        string DiseaseOtherDescription { get; set; }

        /// <summary>
        /// 是否有抽菸
        /// </summary>
        [DataMember]
        bool LifeSmoke { get; set; }

        /// <summary>
        /// 抽菸文字描述
        /// </summary>
        [DataMember]
        string LifeSmokeDescription { get; set; }

        /// <summary>
        /// 是否有喝酒
        /// </summary>
        [DataMember]
        bool LifeDrink { get; set; }

        /// <summary>
        /// 喝酒文字描述
        /// </summary>
        [DataMember]
        string LifeDrinkDescription { get; set; }

        /// <summary>
        /// 嚼檳榔
        /// </summary>
        [DataMember]
        bool LifeAreca { get; set; }

        /// <summary>
        /// 嚼檳榔文字描述
        /// </summary>
        [DataMember]
        string LifeArecaDescription { get; set; }
        
        /// <summary>
        /// 做運動
        /// </summary>
        [DataMember]
        bool LifeSport { get; set; }

        /// <summary>
        /// 運動文字描述
        /// </summary>
        [DataMember]
        string LifeSportDescription { get; set; }
        
        /// <summary>
        /// 舊醫院代碼
        /// </summary>
        [DataMember]
        string OldHospitalCode { get; set; }

        /// <summary>
        /// 舊機構代碼
        /// </summary>
        [DataMember]
        string OldOrganizationCode { get; set; }
    }
}
