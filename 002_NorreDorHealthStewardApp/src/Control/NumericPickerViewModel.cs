using NorreDor.HealthSteward.ViewModels;

namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// The number a NumericPickerView shows, for a view model that follows it.
    /// </summary>
    public class NumericPickerViewModel : ViewModelBase
    {
        public decimal Value { get; set; }
    }
}
