/*
 * Request to save a calendar event. It holds the category, schedule type, name, date and time
 * span, reminder, place, remark and status, all data-contract serialized.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using DralaTix;

namespace NorreDor.HealthSteward.ViewModels
{
    public interface ICalendarEventSaveRequestViewModel : IViewModel, INotifyPropertyChanged
    {
		[System.Runtime.Serialization.DataMember]
		string RowId { get; set; }
		[System.Runtime.Serialization.DataMember]
		CalendarEventCategory Category { get; set; }
		[System.Runtime.Serialization.DataMember]
		CalendarScheduleType Type { get; set; }
		[System.Runtime.Serialization.DataMember]
		string Name { get; set; }
		/// <summary>
		/// EventDate, DatetimeBegin and DatetimeEnd are three separate DateTime values. No rule
		/// here keeps the begin and end on the event date or in order.
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		DateTime EventDate { get; set; }
		[System.Runtime.Serialization.DataMember]
		DateTime DatetimeBegin { get; set; }
		[System.Runtime.Serialization.DataMember]
		DateTime DatetimeEnd { get; set; }
		[System.Runtime.Serialization.DataMember]
		CalendarReminderTime ReminderTime { get; set; }
		[System.Runtime.Serialization.DataMember]
		string Location { get; set; }
		[System.Runtime.Serialization.DataMember]
		string Remark { get; set; }
		[System.Runtime.Serialization.DataMember]
		CalendarEventStatus Status { get; set; }
		/// <summary>
		/// Source, SourceSeq and MemberMasterSeq are nullable, so an event with no origin or member
		/// sends null instead of 0.
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		int? Source { get; set; }
		[System.Runtime.Serialization.DataMember]
		long? SourceSeq { get; set; }
		[System.Runtime.Serialization.DataMember]
		long? MemberMasterSeq { get; set; }
    }
}
