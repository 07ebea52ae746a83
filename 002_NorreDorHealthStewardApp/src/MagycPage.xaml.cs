/*
 * Page whose content comes from its XAML; the constructor creates a MaterialFrame before loading
 * that XAML.
 */
using NorreDor.HealthStewardApp.Control;
using DralaTix.MaterialDesign.XamarinApp;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MagycPage : StandardPage
    {
        public MagycPage()
        {
            MaterialFrame materialFrame = new MaterialFrame();
            InitializeComponent();

        }
    }
}
