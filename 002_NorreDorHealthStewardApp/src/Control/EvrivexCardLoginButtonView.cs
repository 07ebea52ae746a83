using DralaTix.MaterialDesign.XamarinApp.Compat;

namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// The citizen-card (市民卡) sign-in button; its page opens the card's login in the browser on
    /// Clicked.
    /// </summary>
    public class EvrivexCardLoginButtonView : LoginButton
    {
        public EvrivexCardLoginButtonView()
        {
            this.Text = " 市民卡 ";
            this.ImageSource = SvgImages.Card;
        }
    }
}
