using System;
using System.Runtime.Serialization;
using DralaTix.Validation;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// Represents Care Member View Model.
    /// </summary>
    public class CareMemberApplyRequestViewModel : ViewModelBase, ICareMemberApplyRequestViewModel
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets  a value indicating whether [agree statement].
        /// </summary>
        /// <value>
        ///  A value indicating whether [agree statement].
        /// </value>
        [DataMember]
        public bool AgreeStatement { get; set; }

        /// <summary>
        /// Gets or sets row id of the statement.
        /// </summary>
        /// <value>
        /// Row id of the statement.
        /// </value>
        [DataMember]
        public string StatementRowId { get; set; }

        /// <summary>
        /// Gets or sets name.
        /// </summary>
        /// <value>
        /// Name
        /// </value>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the id no.
        /// </summary>
        /// <value>
        /// The id no.
        /// </value>
        [DataMember]
        public string IdNo { get; set; }

        /// <summary>
        /// Gets or sets the sex.
        /// </summary>
        /// <value>
        /// The sex.
        /// </value>
        [DataMember]
        public Sex Sex { get; set; }

        /// <summary>
        /// Gets or sets the birth date.
        /// </summary>
        /// <value>
        /// The birth date.
        /// </value>
        [DataMember]
        public DateTime BirthDate { get; set; }

        /// <summary>
        /// Gets or sets the phone.
        /// </summary>
        /// <value>
        /// The phone.
        /// </value>
        [DataMember]
        public string Phone { get; set; }

        /// <summary>
        /// Gets or sets the email.
        /// </summary>
        /// <value>
        /// The email.
        /// </value>
        [DataMember]
        public string Email { get; set; }

        /// <summary>
        /// Gets or sets the address city.
        /// </summary>
        /// <value>
        /// The address city.
        /// </value>
        [DataMember]
        public string AddressCity { get; set; }

        /// <summary>
        /// Gets or sets the address area.
        /// </summary>
        /// <value>
        /// The address area.
        /// </value>
        [DataMember]
        public string AddressArea { get; set; }

        /// <summary>
        /// Gets or sets the address.
        /// </summary>
        /// <value>
        /// The address.
        /// </value>
        [DataMember]
        public string Address { get; set; }

        /// <summary>
        /// Gets or sets the name of the contact person.
        /// </summary>
        /// <value>
        /// The name of the contact person.
        /// </value>
        [DataMember]
        public string ContactPersonName { get; set; }

        /// <summary>
        /// Gets or sets the contact person relation.
        /// </summary>
        /// <value>
        /// The contact person relation.
        /// </value>
        [DataMember]
        public string ContactPersonRelation { get; set; }

        /// <summary>
        /// Gets or sets the contact person phone.
        /// </summary>
        /// <value>
        /// The contact person phone.
        /// </value>
        [DataMember]
        public string ContactPersonPhone { get; set; }

        /// <summary>
        /// Gets or sets the hospital code.
        /// </summary>
        /// <value>
        /// The hospital code.
        /// </value>
        [DataMember]
        public virtual string HospitalCode { get; set; }

        /// <summary>
        /// Gets or sets the organization code.
        /// </summary>
        /// <value>
        /// The organization code.
        /// </value>
        [DataMember]
        public virtual string OrganizationCode { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [agree organization switch].
        /// </summary>
        /// <value>
        ///  A value indicating whether [agree organization switch].
        /// </value>
        [DataMember]
        public bool AgreeOrganizationSwitch { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [disease eye].
        /// </summary>
        /// <value>
        ///  A value indicating whether [disease eye].
        /// </value>
        [DataMember]
        public bool DiseaseEye { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [disease kidney].
        /// </summary>
        /// <value>
        ///  A value indicating whether [disease kidney].
        /// </value>
        [DataMember]
        public bool DiseaseKidney { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [disease liver].
        /// </summary>
        /// <value>
        ///  A value indicating whether [disease liver].
        /// </value>
        [DataMember]
        public bool DiseaseLiver { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [disease ageing].
        /// </summary>
        /// <value>
        ///  A value indicating whether [disease ageing].
        /// </value>
        [DataMember]
        public bool DiseaseAgeing { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [disease hypertension].
        /// </summary>
        /// <value>
        ///  A value indicating whether [disease hypertension].
        /// </value>
        [DataMember]
        public bool DiseaseHypertension { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [disease heart].
        /// </summary>
        /// <value>
        ///  A value indicating whether [disease heart].
        /// </value>
        [DataMember]
        public bool DiseaseHeart { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [disease diabetes].
        /// </summary>
        /// <value>
        ///  A value indicating whether [disease diabetes].
        /// </value>
        [DataMember]
        public bool DiseaseDiabetes { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [disease stomach].
        /// </summary>
        /// <value>
        ///  A value indicating whether [disease stomach].
        /// </value>
        [DataMember]
        public bool DiseaseStomach { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [disease bone].
        /// </summary>
        /// <value>
        ///  A value indicating whether [disease bone].
        /// </value>
        [DataMember]
        public bool DiseaseBone { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [disease other].
        /// </summary>
        /// <value>
        ///  A value indicating whether [disease other].
        /// </value>
        [DataMember]
        public bool DiseaseOther { get; set; }

        /// <summary>
        /// Gets or sets the disease other description.
        /// </summary>
        /// <value>
        /// The disease other description.
        /// </value>
        [DataMember]
        public string DiseaseOtherDescription { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [life smoke].
        /// </summary>
        /// <value>
        ///  A value indicating whether [life smoke].
        /// </value>
        [DataMember]
        public bool LifeSmoke { get; set; }

        /// <summary>
        /// Gets or sets the life smoke description.
        /// </summary>
        /// <value>
        /// The life smoke description.
        /// </value>
        [DataMember]
        public string LifeSmokeDescription { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [life drink].
        /// </summary>
        /// <value>
        ///  A value indicating whether [life drink].
        /// </value>
        [DataMember]
        public bool LifeDrink { get; set; }

        /// <summary>
        /// Gets or sets the life drink description.
        /// </summary>
        /// <value>
        /// The life drink description.
        /// </value>
        [DataMember]
        public string LifeDrinkDescription { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [life areca].
        /// </summary>
        /// <value>
        ///  A value indicating whether [life areca].
        /// </value>
        [DataMember]
        public bool LifeAreca { get; set; }

        /// <summary>
        /// Gets or sets the life areca description.
        /// </summary>
        /// <value>
        /// The life areca description.
        /// </value>
        [DataMember]
        public string LifeArecaDescription { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [life sport].
        /// </summary>
        /// <value>
        ///  A value indicating whether [life sport].
        /// </value>
        [DataMember]
        public bool LifeSport { get; set; }

        /// <summary>
        /// Gets or sets the life sport description.
        /// </summary>
        /// <value>
        /// The life sport description.
        /// </value>
        [DataMember]
        public string LifeSportDescription { get; set; }

        /// <summary>
        /// Gets or sets the signature.
        /// </summary>
        /// <value>
        /// The signature.
        /// </value>
        [DataMember]
        public byte[] Signature { get; set; }

        /// <summary>
        /// Gets or sets the old hospital code.
        /// </summary>
        /// <value>
        /// The old hospital code.
        /// </value>
        [DataMember]
        public string OldHospitalCode { get; set; }

        /// <summary>
        /// Gets or sets the old organization code.
        /// </summary>
        /// <value>
        /// The old organization code.
        /// </value>
        [DataMember]
        public string OldOrganizationCode { get; set; }
        #endregion Public Properties
    }
}
