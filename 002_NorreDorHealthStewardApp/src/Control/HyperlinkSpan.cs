using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// A piece of text that reads as a link: blue and underlined; its tap is the gesture it is given.
    /// </summary>
    public class HyperlinkSpan : Span
    {
        public HyperlinkSpan()
        {
            this.TextColor = Color.Blue;
            this.TextDecorations = TextDecorations.Underline;
        }
    }
}
