using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// A date picker.
    /// </summary>
    public class StandardDatePicker : DatePicker
    {
    }
}
