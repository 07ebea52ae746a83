using System.ComponentModel;

namespace DralaTix.ViewModels
{
    /// <summary>
    /// A view model that reports its property changes and carries a version number.
    /// </summary>
    public interface IViewModel : INotifyPropertyChanged
    {
        int Version { get; set; }
    }
}
