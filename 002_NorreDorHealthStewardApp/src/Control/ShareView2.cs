using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// The panel of share targets; its only caller (a developer page) keeps it hidden, so it holds
    /// nothing more than its place.
    /// </summary>
    public class ShareView2 : ContentView
    {
    }
}
