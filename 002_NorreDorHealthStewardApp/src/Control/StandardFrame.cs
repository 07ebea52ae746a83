using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// The app's card frame; the blocks built on it (MainBoardBlockView, ResourceItem) own their taps.
    /// </summary>
    public class StandardFrame : Frame
    {
    }
}
