/*
 * A step progress view that, on each step change, lets the base class handle the step first and
 * then shows the count in Label_Step.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using NorreDor.HealthStewardApp.Control;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WalkStepView : StepProgressView
    {



        public WalkStepView()
        {
            InitializeComponent();
        }

        protected override void OnStepChanged(long ByStep)
        {
            base.OnStepChanged(ByStep);

            // For a step of 1200 the label reads "1200步".
            Label_Step.Text = $"{ByStep}步";
        }


    }
}
