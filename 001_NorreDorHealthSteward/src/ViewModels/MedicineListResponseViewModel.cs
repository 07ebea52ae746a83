/*
 * Wraps a list of medicine responses together with an int page count.
 */
using NorreDor.HealthSteward.ViewModels;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    public class MedicineListResponseViewModel : ViewModelBase
    {
        [DataMember]
        public List<MedicineResponseViewModel> List { get; set; }

        [DataMember]
        public int PageCount { get; set; }
    }
}
