/*
 * Generic trend result contract: total page count, the interval type and a list of TTrendModel
 * items; it does not extend IViewModel.
 */
namespace NorreDor.HealthSteward.ViewModels {
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    public interface IRecordTrendResponseViewModel<TTrendModel> {

        [DataMember]
        int TotalPageCount { get; set; }

        [DataMember]
        DateIntervalType DateInterval { get; set; }

        [DataMember]
        List<TTrendModel> TrendList { get; set; }
    }
}
