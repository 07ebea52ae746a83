/*
 * Care-member application form sent from the app. It holds the agreement and signature, personal
 * and contact details, the chosen hospital and organization, then the disease history and
 * lifestyle answers. Every member is a DataMember for data-contract serialization, and the
 * interface requires INotifyPropertyChanged. Validation attributes mark the required and checked
 * fields, while the disease and lifestyle answers carry none.
 */
using System;
using System.ComponentModel;
using DralaTix;
using Validation = DralaTix.Validation;

namespace NorreDor.HealthSteward.ViewModels
{
    public interface ICareMemberApplyRequestViewModel : IViewModel, INotifyPropertyChanged
    {

        /// <summary>
        /// TextPaireValidation checks this bool against the string "True", which is what
        /// bool.ToString() gives for true; the rule's ErrorMessage is set here.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [DisplayName("是否同意聲明")]
        [Validation.TextPaireValidation("True", ErrorMessage = "必須同意申請體系會員的聲明")]
        bool AgreeStatement { get; set; }

        [System.Runtime.Serialization.DataMember]
        [DisplayName("同意聲明的資料列識別碼")]
        [Validation.RequiredValidation()]
        string StatementRowId { get; set; }

        /// <summary>
        /// Signature holds the handwritten signature as raw bytes. It is the only required field
        /// that brings its own ErrorMessage.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [DisplayName("手寫簽名")]
        [Validation.RequiredValidation(ErrorMessage = "請提供{0}")]
        byte[] Signature { get; set; }

        #region 基本資料

        [System.Runtime.Serialization.DataMember]
        [DisplayName("姓名")]
        [Validation.RequiredValidation()]
        string Name { get; set; }

        /// <summary>
        /// IdNo uses IdNoValidation rather than RequiredValidation. Sex below has no validation
        /// attribute, so it carries Female (0) when it is never set.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [DisplayName("身分證字號")]
        [Validation.IdNoValidation()]
        string IdNo { get; set; }

        [System.Runtime.Serialization.DataMember]
        [DisplayName("性別")]
        Sex Sex { get; set; }

        [System.Runtime.Serialization.DataMember]
        [DisplayName("生日")]
        [Validation.BirthDateValidation()]
        DateTime BirthDate { get; set; }

        /// <summary>
        /// Phone, Email, the address fields and the contact-person fields all carry
        /// RequiredValidation and no format rule.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [DisplayName("手機")]
        [Validation.RequiredValidation()]
        string Phone { get; set; }

        [System.Runtime.Serialization.DataMember]
        [DisplayName("電子郵件")]
        [Validation.RequiredValidation()]
        string Email { get; set; }

        [System.Runtime.Serialization.DataMember]
        [DisplayName("城市")]
        [Validation.RequiredValidation()]
        string AddressCity { get; set; }

        [System.Runtime.Serialization.DataMember]
        [DisplayName("區域")]
        [Validation.RequiredValidation()]
        string AddressArea { get; set; }

        [System.Runtime.Serialization.DataMember]
        [DisplayName("地址")]
        [Validation.RequiredValidation()]
        string Address { get; set; }

        [System.Runtime.Serialization.DataMember]
        [DisplayName("聯絡人姓名")]
        [Validation.RequiredValidation()]
        string ContactPersonName { get; set; }

        [System.Runtime.Serialization.DataMember]
        [DisplayName("聯絡人關係")]
        [Validation.RequiredValidation()]
        string ContactPersonRelation { get; set; }

        [System.Runtime.Serialization.DataMember]
        [DisplayName("聯絡人電話")]
        [Validation.RequiredValidation()]
        string ContactPersonPhone { get; set; }

        #endregion

        /// <summary>
        /// HospitalCode and OrganizationCode are both required codes. AgreeOrganizationSwitch
        /// beside them is a bool with no rule, so it defaults to false.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [DisplayName("醫院")]
        [Validation.RequiredValidation()]
        string HospitalCode { get; set; }

        [System.Runtime.Serialization.DataMember]
        [DisplayName("機構")]
        [Validation.RequiredValidation()]
        string OrganizationCode { get; set; }

        [System.Runtime.Serialization.DataMember]
        bool AgreeOrganizationSwitch { get; set; }

        #region 疾病史

        /// <summary>
        /// The disease flags are independent bools, all false by default, so several can be true at
        /// once.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        bool DiseaseEye { get; set; }

        [System.Runtime.Serialization.DataMember]
        bool DiseaseKidney { get; set; }

        [System.Runtime.Serialization.DataMember]
        bool DiseaseLiver { get; set; }

        [System.Runtime.Serialization.DataMember]
        bool DiseaseAgeing { get; set; }

        [System.Runtime.Serialization.DataMember]
        bool DiseaseHypertension { get; set; }

        [System.Runtime.Serialization.DataMember]
        bool DiseaseHeart { get; set; }

        [System.Runtime.Serialization.DataMember]
        bool DiseaseDiabetes { get; set; }

        [System.Runtime.Serialization.DataMember]
        bool DiseaseStomach { get; set; }

        [System.Runtime.Serialization.DataMember]
        bool DiseaseBone { get; set; }

        /// <summary>
        /// DiseaseOther pairs with DiseaseOtherDescription, but nothing here requires the
        /// description when the flag is true.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        bool DiseaseOther { get; set; }

        [System.Runtime.Serialization.DataMember]
        string DiseaseOtherDescription { get; set; }

        #endregion

        #region 生活習慣

        /// <summary>
        /// Each lifestyle bool has a description string beside it. As with the diseases, no rule
        /// links the two, so a description may be empty or null while its flag is true.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        bool LifeSmoke { get; set; }

        [System.Runtime.Serialization.DataMember]
        string LifeSmokeDescription { get; set; }

        [System.Runtime.Serialization.DataMember]
        bool LifeDrink { get; set; }

        [System.Runtime.Serialization.DataMember]
        string LifeDrinkDescription { get; set; }

        [System.Runtime.Serialization.DataMember]
        bool LifeAreca { get; set; }

        [System.Runtime.Serialization.DataMember]
        string LifeArecaDescription { get; set; }

        [System.Runtime.Serialization.DataMember]
        bool LifeSport { get; set; }

        [System.Runtime.Serialization.DataMember]
        string LifeSportDescription { get; set; }

        #endregion

    }
}
