using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// The app's text label.
    /// </summary>
    public class StandardLabel : Label
    {
    }
}
