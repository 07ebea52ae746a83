/*
 * Base contract shared by many request contracts: INotifyPropertyChanged change notification plus
 * a serialized integer Version.
 */
namespace NorreDor.HealthSteward.ViewModels {
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    public interface IViewModel : INotifyPropertyChanged {
        [DataMember]
        int Version { get; set; }
    }
}
