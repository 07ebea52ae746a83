/*
 * One page of consultation heads, together with the total page count used for paging through the
 * rest.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    public class ConsultHeadListResponseViewModel : ViewModelBase
    {
        [DataMember]
        public List<ConsultHeadResponseViewModel> List { get; set; }

        [DataMember]
        public int TotalPageCount { get; set; }
    }
}
