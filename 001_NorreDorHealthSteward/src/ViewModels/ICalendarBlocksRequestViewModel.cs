/*
 * Request for calendar blocks between DateBegin and DateEnd; nothing here requires DateBegin to
 * come before DateEnd.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using DralaTix;

namespace NorreDor.HealthSteward.ViewModels
{
    public interface ICalendarBlocksRequestViewModel : IViewModel, INotifyPropertyChanged
    {
		[System.Runtime.Serialization.DataMember]
		DateTime DateBegin { get; set; }
		[System.Runtime.Serialization.DataMember]
		DateTime DateEnd { get; set; }
    }
}
