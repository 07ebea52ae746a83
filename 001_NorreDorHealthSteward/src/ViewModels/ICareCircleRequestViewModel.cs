/*
 * Request for a care circle, keyed by the member's numeric MemberSeq.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using DralaTix;

namespace NorreDor.HealthSteward.ViewModels
{
    public interface ICareCircleRequestViewModel : IViewModel, INotifyPropertyChanged
    {
		[System.Runtime.Serialization.DataMember]
		long MemberSeq { get; set; }
    }
}
