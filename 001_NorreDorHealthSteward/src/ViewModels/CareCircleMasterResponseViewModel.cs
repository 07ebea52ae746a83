using System.Collections.Generic;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// One care-circle authorization linking a source member to the viewer's own member.
    /// AuthFunctoin is a bit set of CareCircleAuthorizationType flags read by the properties below.
    /// </summary>
    public class CareCircleMasterResponseViewModel : ViewModelBase
    {

        /// <summary>
        ///授權清單編號
        /// </summary>
        [DataMember]
        public long Seq { get; set; }
        /// <summary>
        ///授權來源帳號主檔
        /// </summary>
        [DataMember]
        public long MemberSeq { get; set; }
        /// <summary>
        /// 授權來源帳號主檔姓名
        /// </summary>
        [DataMember]
        public string MemberName { get; set; }


        /// <summary>
        /// 自己歸戶會員主檔項目主鍵
        /// </summary>
        [DataMember]
        public long TracedMemberSeq { get; set; }
        /// <summary>
        /// 自己歸戶會員主檔姓名
        /// </summary>
        [DataMember]
        public string TracedMemberName { get; set; }
        /// <summary>
        /// 授權清單自訂代號
        /// </summary>
        [DataMember]
        public string TraceCode { get; set; }

        /// <summary>
        /// 權限
        /// </summary>
        [DataMember]
        public int AuthFunctoin { get; set; }

        /// <summary>
        ///授權來源父帳號主檔
        /// </summary>
        [DataMember]
        public long? AccountMasterSeq { get; set; }
        /// <summary>
        ///授權來源父帳號主檔姓名
        /// </summary>
        [DataMember]
        public string AccountName { get; set; }
        /// <summary>
        ///授權來源父帳號RowId
        /// </summary>
        [DataMember]
        public string AccountMasterRowId { get; set; }
        /// <summary>
        ///歸戶父帳號
        /// </summary>
        [DataMember]
        public long? TracedAccountMasterSeq { get; set; }
        /// <summary>
        ///歸戶父帳號姓名
        /// </summary>
        [DataMember]
        public string TracedAccountName { get; set; }
        /// <summary>
        ///歸戶父帳號RowId
        /// </summary>
        [DataMember]
        public string TracedAccountMasterRowId { get; set; }

        /// <summary>
        /// 授權清單rowId
        /// </summary>
        [DataMember]
        public string RowId { get; set; }


        /// <summary>
        /// 大頭貼
        /// </summary>
        [DataMember]
        public string ProfilePicture { get; set; }

        /// <summary>
        /// 授權類型
        /// </summary>
        [DataMember]
        public Dictionary<AuthorizationItemType, AuthorizationType> AccountAuthTypes { get; set; }

        /// <summary>
        /// Not a DataMember. It is worked out from AuthFunctoin on every read.
        /// </summary>
        public bool CanAddMeasure
        {
            get
            {
                var allow = false;
                // Tests one bit and ignores the others. If AuthFunctoin holds NewMeasureRecord
                // plus NewReminder, both CanAddMeasure and CanAddReminder return true. If it holds
                // neither, both are false.
                if ((AuthFunctoin & (int)CareCircleAuthorizationType.AllowAddMeasureData) == (int)CareCircleAuthorizationType.AllowAddMeasureData)
                {
                    allow = true;
                }
                return allow;
            }
        }
        public bool CanAddReminder
        {
            get
            {
                var allow = false;
                if ((AuthFunctoin & (int)CareCircleAuthorizationType.AllowAddRemindrData) == (int)CareCircleAuthorizationType.AllowAddRemindrData)
                {
                    allow = true;
                }
                return allow;
            }
        }

    }
}
