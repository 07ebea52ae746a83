/*
 * Usage statistics. Measure counts and resource counts are keyed by their type, and each key has
 * its own list of counts. There are also lists for visits and follows, plus two weekly follow
 * totals.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 使用率統計: twelve monthly counts per list, and the follow counts of this week and the last.
    /// </summary>
    public class UsageRateViewModel : ViewModelBase
    {
        /// <summary>
        /// A type with no entry has no key. Looking it up with the indexer throws
        /// KeyNotFoundException, while TryGetValue returns false instead.
        /// </summary>
        [DataMember]
        public Dictionary<MeasureDataType, List<DataCountResponseViewModel>> MeasureCountList { get; set; }
        [DataMember]
        public Dictionary<GovermentResourceCategory, List<DataCountResponseViewModel>> ResourceCountList { get; set; }
        [DataMember]
        public List<DataCountResponseViewModel> VisitedCountList { get; set; }
        [DataMember]
        public List<DataCountResponseViewModel> NoVisitCountList { get; set; }
        [DataMember]
        public List<DataCountResponseViewModel> FollowCountList { get; set; }
        [DataMember]
        public List<DataCountResponseViewModel> FollowedCountList { get; set; }
        /// <summary>
        /// These two are single totals rather than lists, so the week-to-week comparison needs no
        /// list lookup.
        /// </summary>
        [DataMember]
        public int FollowedCountThisWeek { get; set; }
        [DataMember]
        public int FollowedCountLastWeek { get; set; }
    }
}
