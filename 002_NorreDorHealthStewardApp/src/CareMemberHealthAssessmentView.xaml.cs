/*
 * Code-behind for a Xamarin.Forms view whose constructor only builds its XAML-declared layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using DralaTix.Json;
using System.Net.Http;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CareMemberHealthAssessmentView : ContentView
    {
        public CareMemberHealthAssessmentView ()
		{
			// Named XAML elements stay null until this runs.
			InitializeComponent ();
        }
	}
}
