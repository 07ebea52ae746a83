/*
 * Base for view models that raises PropertyChanged and moves values through
 * Converts.CopyFromObject, which takes the source first and the target second.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DralaTix.ViewModels
{
    public abstract class ViewModelBase : IViewModel, System.ComponentModel.INotifyPropertyChanged
    {
        public virtual int Version { get; set; }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void CopyFromObject(object ByObject)
        {
            Converts.CopyFromObject(ByObject, this);
        }

        protected virtual T ToObject<T>()
           where T : new()
        {
            // The new() constraint lets the target be created here before this instance's values
            // are copied into it.
            var result = new T();

            Converts.CopyFromObject(this, result);

            return result;
        }

        /// <summary>
        /// When called from a property setter without an argument, the compiler supplies that
        /// property's name.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string ByPropertyName="")
        {
            // With no subscribers the event is null, so nothing is raised.
            if (PropertyChanged != null)
            {
              PropertyChangedEventArgs e = new PropertyChangedEventArgs(ByPropertyName);

              PropertyChanged(this, e);
            }

        }



    }
}
