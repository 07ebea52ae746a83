/*
 * Compiled XAML content view that adds nothing to its MemberPromptItemInfoContentView base beyond
 * loading its markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


using NorreDor.HealthStewardApp.Control;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CareCircleReminderItemView : MemberPromptItemInfoContentView
    {
        public CareCircleReminderItemView()
        {
            // Builds the controls declared in the paired XAML file.
            InitializeComponent();
        }
    }
}
