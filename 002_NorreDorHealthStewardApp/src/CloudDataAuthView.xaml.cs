/*
 * Code-behind for a Xamarin.Forms content view whose XAML layout is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CloudDataAuthView : ContentView
    {
        public CloudDataAuthView()
        {
            // Builds the elements declared in the XAML, without which the view would stay empty.
            InitializeComponent();
        }
    }
}
