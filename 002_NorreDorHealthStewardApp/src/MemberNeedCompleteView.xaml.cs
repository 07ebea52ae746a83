/*
 * Xamarin.Forms view extending MemberPromptItemInfoContentView, with its XAML compiled at build
 * time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]

    public partial class MemberNeedCompleteView : MemberPromptItemInfoContentView
    {
        public MemberNeedCompleteView()
        {
            // Builds the XAML-declared children; without it the view stays empty.
            InitializeComponent();            
        }
    }
}
