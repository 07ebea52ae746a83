/*
 * Code-behind for a XAML-compiled content view; its constructor only loads the layout defined in
 * markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


using NorreDor.HealthStewardApp.Control;

namespace NorreDor.HealthStewardApp
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class QRCodeScreenView : ContentView
    {
        public QRCodeScreenView()
        {
            // Builds the child elements from the XAML, so named elements are null until this call
            // returns.
            InitializeComponent();
        }
    }
}
