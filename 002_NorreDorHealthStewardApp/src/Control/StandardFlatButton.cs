using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// A button without a fill, such as the footer button of StandardButtonPage.
    /// </summary>
    public class StandardFlatButton : Button
    {
        public StandardFlatButton()
        {
            this.BackgroundColor = Color.Transparent;
        }
    }
}
