/*
 * Request for the calendar items of a single Date, serialized as a data member.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using DralaTix;

namespace NorreDor.HealthSteward.ViewModels
{
    public interface ICalendarItemRequestViewModel : IViewModel, INotifyPropertyChanged
    {
		[System.Runtime.Serialization.DataMember]
		DateTime Date { get; set; }
    }
}
