/*
 * Account profile contract whose members are all data-contract serialized: identifiers, display
 * name, binding types, membership flags and a head image as raw bytes.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using DralaTix;
using Validation = DralaTix.Validation;

namespace NorreDor.HealthSteward.ViewModels
{
    public interface IAccountDataViewModel : IViewModel, INotifyPropertyChanged
    {
		[System.Runtime.Serialization.DataMember]
		string Account { get; set; }
		[System.Runtime.Serialization.DataMember]
		string AccountRowId { get; set; }
		/// <summary>
		/// Name is the only member here with RequiredValidation.
		/// </summary>
		[Validation.RequiredValidation()]
		[DisplayName("名稱")]
		[System.Runtime.Serialization.DataMember]
		string Name { get; set; }
		/// <summary>
		/// BindingType holds one value and BindingTypes a list; nothing here ties the two together
		/// or stops the list being null.
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		AccountBindingType BindingType { get; set; }
		[System.Runtime.Serialization.DataMember]
		List<AccountBindingType> BindingTypes { get; set; }
		[System.Runtime.Serialization.DataMember]
		bool LongDistanceMember { get; set; }
		[System.Runtime.Serialization.DataMember]
		bool CareMember { get; set; }
		[System.Runtime.Serialization.DataMember]
		bool HasEmail { get; set; }
		[System.Runtime.Serialization.DataMember]
		byte[] HeadImage { get; set; }
		[System.Runtime.Serialization.DataMember]
		string HeadImageRowId { get; set; }
		[System.Runtime.Serialization.DataMember]
		bool HasApplyCareMember { get; set; }
    }
}
