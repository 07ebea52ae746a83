using Xamarin.Forms;

namespace DralaTix.MaterialDesign.XamarinApp
{
    /// <summary>
    /// A material filled text field for plain text.
    /// </summary>
    public class TextFilledEntry : Entry
    {
    }
}
