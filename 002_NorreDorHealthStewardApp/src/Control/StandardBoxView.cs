/*
 * Takes its line height from ControlStyle and its colour from ColorPicker when built; setting
 * either later replaces them.
 */
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// A separator line.
    /// </summary>
    public class StandardBoxView : BoxView
    {
        public StandardBoxView()
        {
            this.HeightRequest = ControlStyle.BoxViewHeight;
            this.Color = ColorPicker.GrayLight;
        }
    }
}
