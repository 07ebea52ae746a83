using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// A picker of items.
    /// </summary>
    public class StandardPicker : Picker
    {
    }
}
