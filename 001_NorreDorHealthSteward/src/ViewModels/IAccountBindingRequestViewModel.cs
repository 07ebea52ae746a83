/*
 * Serializable request about an account binding. Type picks the binding kind, a flag named Remove
 * sits beside it, and the strings carry that binding's token, id, display name, status and email.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using DralaTix;

namespace NorreDor.HealthSteward.ViewModels
{
    public interface IAccountBindingRequestViewModel : IViewModel, INotifyPropertyChanged
    {
		[System.Runtime.Serialization.DataMember]
		AccountBindingType Type { get; set; }
		[System.Runtime.Serialization.DataMember]
		bool Remove { get; set; }
		[System.Runtime.Serialization.DataMember]
		string Token { get; set; }
		[System.Runtime.Serialization.DataMember]
		string Id { get; set; }
		[System.Runtime.Serialization.DataMember]
		string DisplayName { get; set; }
		[System.Runtime.Serialization.DataMember]
		string Status { get; set; }
		[System.Runtime.Serialization.DataMember]
		string Email { get; set; }
    }
}
