using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// A member with health alerts (HealthReminderPeopleViewModel): how many alerts and the
    /// share of the member's readings that were out of range.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MemberReminderPressureView : MemberPromptItemInfoContentView
    {
        public MemberReminderPressureView()
        {
            InitializeComponent();
        }
    }
}
