using System.Runtime.Serialization;
using DralaTix;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// Request to add one indicator threshold rule. LowerLimit and UpperLimit are nullable, so a
    /// rule may set only one bound. LowerOperator and UpperOperator are plain ints whose meaning is
    /// fixed where the rule is evaluated. NoticeRuleMasterSeq is not nullable, so it is sent as 0
    /// when left unset.
    /// </summary>
    public class StandardSettingAddRequestViewModel
    {
        /// <summary>
        /// 歸戶會員主檔
        /// </summary>
        [DataMember]
        public long? MemberSeq { get; set; }

        /// <summary>
        /// 歸戶會員父帳號主檔
        /// </summary>
        [DataMember]
        public long? AccountMasterSeq { get; set; }
        /// <summary>
        /// 會員主檔RowId
        /// </summary>
        [DataMember]
        public string MemberRowId { get; set; }

        /// <summary>
        /// 是否為被歸戶會員
        /// </summary>
        [DataMember]
        public bool IsMemberLink { get; set; }

        /// <summary>
        /// 指標來源
        /// </summary>
        [DataMember]
        public StandardSettingSourceType SourceType { get; set; }
        /// <summary>
        /// 指標代碼
        /// </summary>
        [DataMember]
        public string ExamineCode { get; set; }
        /// <summary>
        /// 等級判斷
        /// </summary>
        [DataMember]
        public int ExamineRank { get; set; }
        /// <summary>
        /// 指標最小值
        /// </summary>
        [DataMember]
        public decimal? LowerLimit { get; set; }
        /// <summary>
        /// 下限運算方式
        /// </summary>
        [DataMember]
        public int LowerOperator { get; set; }
        /// <summary>
        /// 指標最大值
        /// </summary>
        [DataMember]
        public decimal? UpperLimit { get; set; }
        /// <summary>
        /// 上限運算方式
        /// </summary>
        [DataMember]
        public int UpperOperator { get; set; }
        /// <summary>
        /// 日檢測提醒類別
        /// </summary>
        [DataMember]
        public DayNoticeExamineType DayNoticeMinorCode { get; set; }
        /// <summary>
        /// 自定義群組主檔
        /// </summary>
        [DataMember]
        public long NoticeRuleMasterSeq { get; set; }
    }
}
