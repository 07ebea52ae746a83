/*
 * Routes to the platform effect registered as "XamarinDocs.TouchEffect" and exposes its touch
 * actions as an event.
 */
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.Control
{
    public class TouchEffect : RoutingEffect
    {
        public bool Capture { set; get; }
        public event TouchActionEventHandler TouchAction;
        public TouchEffect() : base("XamarinDocs.TouchEffect")
        {
        }
        /// <summary>
        /// Does nothing when no handler is attached.
        /// </summary>
        public void OnTouchAction(Element sender, TouchActionEventArgs e)
        {
            TouchAction?.Invoke(sender, e);
        }
    }
}
