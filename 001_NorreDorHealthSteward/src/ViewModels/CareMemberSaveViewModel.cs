using System;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 關懷會員儲存時用到的 view model
    /// </summary>
    public class CareMemberSaveViewModel : ViewModelBase, ICareMemberSaveRequestViewModel
    {
        /// <summary>
        /// 是否已完成填寫
        /// </summary>
        public bool Completed { get; set; }
        /// <summary>
        /// 姓名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 身分證號碼
        /// </summary>
        public string IdNo { get; set; }
        /// <summary>
        /// 性別
        /// </summary>
        public Sex Sex { get; set; }
        /// <summary>
        /// 生日
        /// </summary>
        public DateTime BirthDate { get; set; }
        /// <summary>
        /// 行動電話
        /// </summary>
        public string Phone { get; set; }
        /// <summary>
        /// 電子郵件
        /// </summary>
        public string Email { get; set; }
        /// <summary>
        /// 戶籍縣市
        /// </summary>
        public string AddressCity { get; set; }
        /// <summary>
        /// 戶籍鄉鎮區
        /// </summary>
        public string AddressArea { get; set; }
        /// <summary>
        /// 戶籍地址
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 同住人(緊急聯絡人)姓名
        /// </summary>
        public string ContactPersonName { get; set; }
        /// <summary>
        /// 同住人(緊急聯絡人)關係
        /// </summary>
        public string ContactPersonRelation { get; set; }
        /// <summary>
        /// 同住人(緊急聯絡人)電話
        /// </summary>
        public string ContactPersonPhone { get; set; }
        /// <summary>
        /// 申請關懷會員目前服務的醫療院所代碼
        /// </summary>
        public virtual string HospitalCode { get; set; }
        /// <summary>
        /// 申請關懷會員目前服務的單位代碼
        /// </summary>
        public virtual string OrganizationCode { get; set; }
        /// <summary>
        /// 是否同意不限服務場域
        /// </summary>
        public bool AgreeOrganizationSwitch { get; set; }
        /// <summary>
        /// 是否患有眼睛及其他視力疾病
        /// </summary>
        public bool DiseaseEye { get; set; }
        /// <summary>
        /// 是否患有腎臟類疾病
        /// </summary>
        public bool DiseaseKidney { get; set; }
        /// <summary>
        /// 是否患有肝臟膽囊疾病
        /// </summary>
        public bool DiseaseLiver { get; set; }
        /// <summary>
        /// 是否患有老年精神症候
        /// </summary>
        public bool DiseaseAgeing { get; set; }
        /// <summary>
        /// 是否患有高血壓
        /// </summary>
        public bool DiseaseHypertension { get; set; }
        /// <summary>
        /// 是否患有心臟及冠心症
        /// </summary>
        public bool DiseaseHeart { get; set; }
        /// <summary>
        /// 是否患有糖尿病
        /// </summary>
        public bool DiseaseDiabetes { get; set; }
        /// <summary>
        /// 是否患有胃腸及消化系統疾病
        /// </summary>
        public bool DiseaseStomach { get; set; }
        /// <summary>
        /// 是否患有骨關節和肌肉系統及結締組織疾病
        /// </summary>
        public bool DiseaseBone { get; set; }
        /// <summary>
        /// 是否患有其他
        /// </summary>
        public bool DiseaseOther { get; set; }
        /// <summary>
        /// 其他疾病之敘述
        /// </summary>
        public string DiseaseOtherDescription { get; set; }
        /// <summary>
        /// 是否有吸菸習慣
        /// </summary>
        public bool LifeSmoke { get; set; }
        /// <summary>
        /// 吸菸敘述
        /// </summary>
        public string LifeSmokeDescription { get; set; }
        /// <summary>
        /// 是否常飲酒
        /// </summary>
        public bool LifeDrink { get; set; }
        /// <summary>
        /// 飲酒敘述
        /// </summary>
        public string LifeDrinkDescription { get; set; }
        /// <summary>
        /// 是否嚼食檳榔
        /// </summary>
        public bool LifeAreca { get; set; }
        /// <summary>
        /// 嚼食檳榔敘述
        /// </summary>
        public string LifeArecaDescription { get; set; }
        /// <summary>
        /// 是否運動習慣
        /// </summary>
        public bool LifeSport { get; set; }
        /// <summary>
        /// 運動習慣敘述
        /// </summary>
        public string LifeSportDescription { get; set; }
        /// <summary>
        /// 原醫院代碼
        /// </summary>
        public string OldHospitalCode { get; set; }

        /// <summary>
        /// 原服務單位代碼
        /// </summary>
        public string OldOrganizationCode { get; set; }
        /// <summary>
        /// 服務單位名稱
        /// </summary>
        [DataMember]
        public string OrganizationName { get; set; }
        /// <summary>
        /// 特約醫院名稱
        /// </summary>
        [DataMember]
        public string HospitalName { get; set; }
        /// <summary>
        /// 手寫簽名資料ROWID
        /// </summary>
        public long? SignatureImageSeq { get; set; }
    }
}
