namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 同一入口網新增避免跨站防偽需求 RequestViewModel
    /// </summary>
    public class SingleSignOnRequestViewModel
    {
        /// <summary>
        /// 單一入口網的類型
        /// </summary>
        public SigleSignOnTarget TargetType { get; set; }
        /// <summary>
        /// 條件的 Seq
        /// </summary>
        public long? TargetSeq { get; set; }
        /// <summary>
        /// 會員 Seq
        /// </summary>
        public long? MemberSeq { get; set; }
    }
}
