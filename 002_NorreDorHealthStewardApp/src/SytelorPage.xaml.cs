/*
 * Page whose login handler pushes a HospitalMemberListPage, constructed with false, onto the
 * navigation stack; the second click handler has an empty body.
 */
using NorreDor.HealthStewardApp.Control;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SytelorPage : StandardPage
    {
        public SytelorPage ()
		{
			InitializeComponent ();
        }

        async void OnLogin(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new HospitalMemberListPage(false));
        }

        void HspitalIndexClick(object sender, System.EventArgs e)
        {
        }
    }
}
