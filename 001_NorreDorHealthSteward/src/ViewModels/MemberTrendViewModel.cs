using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    ///關懷會員-會員趨勢
    /// </summary>
    public class MemberTrendViewModel : ViewModelBase
    {
        /// <summary>
        /// 本週會員人數
        /// </summary>
        [DataMember]
        public int MemberCountThisWeek { get; set; }
        /// <summary>
        /// 上周會員人數
        /// </summary>
        [DataMember]
        public int MemberCountLastWeek { get; set; }
        /// <summary>
        /// 一般會員人數週趨勢
        /// </summary>
        [DataMember]
        public System.Collections.Generic.List<System.Tuple<int,int>> NormalMemberCountList { get; set; }
        /// <summary>
        /// 遠距會員人數週趨勢
        /// </summary>
        [DataMember]
        public System.Collections.Generic.List<System.Tuple<int, int>> LongDistanceMemberCountList { get; set; }
        /// <summary>
        /// 關懷會員人數週趨勢
        /// </summary>
        [DataMember]
        public System.Collections.Generic.List<System.Tuple<int,int>> CareMemberCountList { get; set; }
    }
}
