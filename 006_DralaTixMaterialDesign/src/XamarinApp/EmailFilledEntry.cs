using Xamarin.Forms;

namespace DralaTix.MaterialDesign.XamarinApp
{
    /// <summary>
    /// A material filled text field for an e-mail address, with the e-mail keyboard.
    /// </summary>
    public class EmailFilledEntry : TextFilledEntry
    {
        public EmailFilledEntry()
        {
            this.Keyboard = Keyboard.Email;
        }
    }
}
