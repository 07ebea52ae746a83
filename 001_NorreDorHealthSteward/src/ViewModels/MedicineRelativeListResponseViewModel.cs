/*
 * Wraps a list of medicine relative responses together with an int total page count.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    public class MedicineRelativeListResponseViewModel : ViewModelBase
    {
        [DataMember]
        public List<MedicineRelativeResponseViewModel> List { get; set; }
        [DataMember]
        public int TotalPageCount { get; set; }
    }
}
