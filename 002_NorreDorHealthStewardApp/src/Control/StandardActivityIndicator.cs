using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// A busy indicator.
    /// </summary>
    public class StandardActivityIndicator : ActivityIndicator
    {
    }
}
