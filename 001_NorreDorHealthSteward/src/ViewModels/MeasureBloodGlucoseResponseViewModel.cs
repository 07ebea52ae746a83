/*
 * Adds a nullable blood glucose rank to the fields inherited from the blood glucose base view
 * model.
 */
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    public class MeasureBloodGlucoseResponseViewModel : MeasureBloodGlucoseViewModelBase
    {
        [DataMember]
        public int? BloodGlucoseRank { get; set; }
    }
}
