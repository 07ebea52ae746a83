/*
 * Request for the care-circle measurements of one account, by AccountMasterRowId, one page at a
 * time through PageIndex.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using DralaTix;

namespace NorreDor.HealthSteward.ViewModels
{
    public interface ICareCircleMeasureRequestViewModel : IViewModel, INotifyPropertyChanged
    {
		[System.Runtime.Serialization.DataMember]
		string AccountMasterRowId { get; set; }
		[System.Runtime.Serialization.DataMember]
		int PageIndex { get; set; }
    }
}
