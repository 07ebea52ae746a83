using Xamarin.Forms;

using Plugin.Calendar.Converters;
using Plugin.Calendar.Enums;

namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// Holds the image drawn behind a selected date block.
    /// </summary>
    public class DateBlockStyle
    {
        public ImageSource SelectedBackgroundImage { get; set; }
    }
}
