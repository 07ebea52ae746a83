/*
 * Request naming a single calendar event by its RowId string, serialized as a data member.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using DralaTix;

namespace NorreDor.HealthSteward.ViewModels
{
    public interface ICalendarEventRequestViewModel : IViewModel, INotifyPropertyChanged
    {
		[System.Runtime.Serialization.DataMember]
		string RowId { get; set; }
    }
}
