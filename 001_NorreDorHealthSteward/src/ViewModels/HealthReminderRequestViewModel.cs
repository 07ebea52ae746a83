/*
 * Request holder of filter and paging values; every field keeps its type's default, so unset
 * numbers arrive as zero.
 */
namespace NorreDor.HealthSteward.ViewModels
{
    public class HealthReminderRequestViewModel
    {
        public long MemberSeq { get; set; }
        public string MemberRowId { get; set; }
        public long GroupSeq { get; set; }
        public int Rank { get; set; }
        /// <summary>
        /// State and Type are raw ints, so nothing here limits their range.
        /// </summary>
        public int State { get; set; }
        public int Type { get; set; }
        public int PageIndex { get; set; }
        public HospitalInexCountType HospitalInexCountType { get; set; }
    }
}
