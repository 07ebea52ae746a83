using Xamarin.Forms;


namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// Holds the colours of a date block, and the image drawn behind it when selected.
    /// </summary>
    public class DateBlockStyle
    {
        public ImageSource SelectedBackgroundImage { get; set; }

        public Color BackColor { get; set; }

        public Color ForeColor { get; set; }

        public Color SelectedBackColor { get; set; }

        public Color SelectedForeColor { get; set; }
    }
}
