using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using NorreDor.HealthSteward.System;
using NorreDor.HealthSteward.System.BusinessObject;

using Com.DralaTix.Xamarin.BusinessObject;
using Com.DralaTix.Meter;
using Com.DralaTix.Com;
using NorreDor.HealthStewardApp.Control;
using Com.DralaTix.Xamarin.Control;

namespace NorreDor.HealthStewardApp
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class QRCodeScreenView : ContentView
    {
        public QRCodeScreenView()
        {
            // Builds the StackLayout and label declared in the XAML; code touching that content
            // must follow this call.
            InitializeComponent();
        }
    }
}
