using System;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 會員清單檢視模型
    /// </summary>
    public class CareMemberListViewModel
    {
        /// <summary>
        /// 會員 rowid
        /// </summary>
        public string RowId { get; set; }
        /// <summary>
        /// 會員名稱
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 會員身分證號碼
        /// </summary>
        public string IdNo { get; set; }
        /// <summary>
        /// 申請時間
        /// </summary>
        public DateTime ApplyDateTime { get; set; }
        /// <summary>
        /// 認定時間
        /// </summary>
        public DateTime? AdministrationDateTime { get; set; }
        /// <summary>
        /// 醫療院所代碼
        /// </summary>
        public string HospitalCode { get; set; }
        /// <summary>
        /// 服務單位代碼
        /// </summary>
        public string OrganizationCode { get; set; }
        /// <summary>
        /// 服務單位名稱
        /// </summary>
        public string OrganizationName { get; set; }
        /// <summary>
        /// 醫療院所名稱
        /// </summary>
        public string HospitalName { get; set; }
        /// <summary>
        /// 前場域名稱
        /// </summary>
        public string OldOrganizationName { get; set; }
        /// <summary>
        /// 前特約醫院名稱
        /// </summary>
        public string OldHospitalName { get; set; }
        /// <summary>
        /// 身分證號碼遮罩
        /// </summary>
        public string IdNoMask { get; set; }
        /// <summary>
        /// 會員服務單位連結文字
        /// </summary>
        public string Organization
        {
            get
            {
                // With no hospital, only the organization name shows, which may itself be null.
                if (string.IsNullOrEmpty(HospitalName))
                {
                    return OrganizationName;
                }
                // When hospital and organization names match, the name is shown once instead of on
                // two lines. Equals is case-sensitive, so names differing only in case still print
                // both.
                if(HospitalName.Equals(OrganizationName))
                {
                    return HospitalName;
                }
                // Example: hospital "A" and organization "B" give "A\nB", two lines for the link
                // text.
                return HospitalName + "\n" + OrganizationName;
            }
        }

        /// <summary>
        /// 醫療院所名稱
        /// </summary>
        public string HospitalNameData
        {
            get
            {
                // Mirrors the Organization getter: empty here exactly when Organization shows a
                // single name, so a view can place this above without repeating it.
                if (string.IsNullOrEmpty(HospitalName))
                {
                    return string.Empty;
                }
                if (HospitalName.Equals(OrganizationName))
                {
                    return string.Empty;
                }
                return HospitalName;
            }
        }
    }
}
