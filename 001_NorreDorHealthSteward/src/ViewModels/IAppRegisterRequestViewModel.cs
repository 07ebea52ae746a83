/*
 * Sign-up request from the app. It carries the account and passcode, an optional external binding,
 * and a snapshot of the app and the device. Every member is a DataMember, and no Validation
 * attribute is applied to any of them.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using DralaTix;

namespace NorreDor.HealthSteward.ViewModels
{
    public interface IAppRegisterRequestViewModel : IViewModel, INotifyPropertyChanged
    {
		[System.Runtime.Serialization.DataMember]
		string Account { get; set; }
		[System.Runtime.Serialization.DataMember]
		string Passcode { get; set; }
		/// <summary>
		/// BindingType, BindingToken, BindingUserId and PictureUrl group the external binding's
		/// data. None of them carries a required rule, so any of them may arrive empty.
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		AccountBindingType BindingType { get; set; }
		[System.Runtime.Serialization.DataMember]
		string Name { get; set; }
		[System.Runtime.Serialization.DataMember]
		string Email { get; set; }
		[System.Runtime.Serialization.DataMember]
		string BindingToken { get; set; }
		[System.Runtime.Serialization.DataMember]
		string BindingUserId { get; set; }
		[System.Runtime.Serialization.DataMember]
		string PictureUrl { get; set; }
		[System.Runtime.Serialization.DataMember]
		string DeviceId { get; set; }
		[System.Runtime.Serialization.DataMember]
		string NotificationToken { get; set; }
		/// <summary>
		/// Platform is the enum RuntimePlatformType, while DevicePlatform below is free text; they
		/// are separate fields, and nothing here keeps them consistent.
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		RuntimePlatformType Platform { get; set; }
		[System.Runtime.Serialization.DataMember]
		string AppPackage { get; set; }
		[System.Runtime.Serialization.DataMember]
		string AppVersion { get; set; }
		[System.Runtime.Serialization.DataMember]
		string AppBuildVersion { get; set; }
		[System.Runtime.Serialization.DataMember]
		string DeviceIP { get; set; }
		[System.Runtime.Serialization.DataMember]
		string DeviceModel { get; set; }
		[System.Runtime.Serialization.DataMember]
		string DeviceManufacturer { get; set; }
		[System.Runtime.Serialization.DataMember]
		string DeviceName { get; set; }
		[System.Runtime.Serialization.DataMember]
		string DeviceVersion { get; set; }
		[System.Runtime.Serialization.DataMember]
		string DevicePlatform { get; set; }
		[System.Runtime.Serialization.DataMember]
		string DeviceIdiom { get; set; }
		/// <summary>
		/// Latitude and Longitude are nullable doubles, so a request without a location sends null
		/// rather than 0, and 0,0 stays a real position.
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		double? Latitude { get; set; }
		[System.Runtime.Serialization.DataMember]
		double? Longitude { get; set; }
    }
}
