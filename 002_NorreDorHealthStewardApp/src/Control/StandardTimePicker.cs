using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// A time picker.
    /// </summary>
    public class StandardTimePicker : TimePicker
    {
    }
}
