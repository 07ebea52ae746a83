/*
 * Adds a nullable BMI rank to the inherited BMI fields.
 */
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    public class MeasureBmiResponseViewModel : MeasureBmiViewModelBase
    {
        [DataMember]
        public int? BmiRank { get; set; }
    }
}
