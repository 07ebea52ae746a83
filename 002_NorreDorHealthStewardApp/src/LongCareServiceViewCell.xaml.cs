/*
 * List cell for long-care service entries, with its layout defined entirely in the paired XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LongCareServiceViewCell: ViewCell
    {
        public LongCareServiceViewCell()
        {
            InitializeComponent();
        }
    }
}
