/*
 * Request to set the finished flag of one calendar item, chosen by its RowId string.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using DralaTix;

namespace NorreDor.HealthSteward.ViewModels
{
    public interface ICalendarItemStatusRequestViewModel : IViewModel, INotifyPropertyChanged
    {
		[System.Runtime.Serialization.DataMember]
		string RowId { get; set; }
		[System.Runtime.Serialization.DataMember]
		bool IsFinished { get; set; }
    }
}
