using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// The app's text entry; the other *FilledEntry entries are built on it.
    /// </summary>
    public class StandardFilledEntry : Entry
    {
    }
}
