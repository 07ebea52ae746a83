using Newtonsoft.Json;

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    [DebuggerDisplay("{DebuggerDisplay}")]
    [DataContract]
    public abstract class ViewModelBase : IViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// The class is marked [DataContract] but this property has no [DataMember], so
        /// contract-based serializers leave Version out.
        /// </summary>
        public int Version { get; set; }
        #region Debugging Aides

        /// <summary>
        /// Returns the name of the class.
        /// </summary>
        [JsonIgnore]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected virtual String DebuggerDisplay
        {
            // GetType() returns the runtime type, so the debugger shows the derived class name.
            get { return GetType().Name; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the ViewModelBase class.
        /// </summary>
        public ViewModelBase()
        {
            // Derived constructors run after this one and may overwrite the starting value.
            Version = 1;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Kopiert die Werte über Commons.CopyFromObject in dieses Object
        /// </summary>
        /// <param name="ByObject">Kann ein Object einer Superclass sein</param>
        public virtual void CopyFromObject(Object ByObject)
        {
            // Source comes first and target second, so values flow from ByObject into this
            // instance.
            Commons.CopyFromObject(ByObject, this);
        }

        /// <summary>
        /// Raises the PropertyChanged event.
        /// Muss in jeden klassen hinzugefügt werden wie in ViewModelTemplate gezeigt
        /// </summary>
        /// <param name="ByPropertyName">The name of the property that
        /// has changed.  The System.Runtime.CompilerServices.CallerMemberNameAttribute
        /// will ensure that the name matches what we think it should
        /// be.</param>
        protected virtual void OnPropertyChanged([CallerMemberName] string ByPropertyName = "")
        {
            // PropertyChanged is null while no handler is attached, and invoking it then would
            // throw a NullReferenceException.
            if (null != PropertyChanged)
                PropertyChanged(this, 
                    new PropertyChangedEventArgs(ByPropertyName));
        }

        #endregion

        #region Events

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

    }
}
