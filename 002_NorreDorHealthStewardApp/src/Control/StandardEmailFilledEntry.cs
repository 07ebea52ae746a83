using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// An entry for an e-mail address, with the e-mail keyboard.
    /// </summary>
    public class StandardEmailFilledEntry : StandardFilledEntry
    {
        public StandardEmailFilledEntry()
        {
            this.Keyboard = Keyboard.Email;
        }
    }
}
