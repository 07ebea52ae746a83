/*
 * Returns one page of member matches with a list of area strings and the total page count.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    public class MatchMemberListResponseViewModel : ViewModelBase
    {

        [DataMember]
        public List<string> AreaList { get; set; }

        [DataMember]
        public List<MatchMemberResponseViewModel> MatchList { get; set; }
        [DataMember]
        public int TotalPageCount { get; set; }
    }

}
