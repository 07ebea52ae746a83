using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// A text editor of several lines.
    /// </summary>
    public class StandardEditor : Editor
    {
    }
}
