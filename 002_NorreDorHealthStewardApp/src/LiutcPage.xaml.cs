using System;
using Com.DralaTix.Barcode.Runtime;
using Com.DralaTix.Vault;
using Com.DralaTix.Net;
using Com.DralaTix.MaterialDesign;
using Com.DralaTix;
using Xamarin.Essentials;
using Com.DralaTix.UI.Controls;
using Com.DralaTix.UI;
using ZXing;
using ZXing.Net.Mobile.Core;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Runtime.CompilerServices;
using System.Web.Services.Protocols;
using ZXing.Mobile;
using ZXing.Common;
using Com.NorreDor.HealthStewardApp.Views._開發時期;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.API;


namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LiutcPage : StandardPage
    {
        public LiutcPage()
        {
            InitializeComponent();
        }
        protected override void OnShown()
        {
            base.OnShown();
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
        }

        /// <summary>
        /// Name must match Clicked in the XAML. Event handlers return void, so exceptions from the
        /// push reach no caller.
        /// </summary>
        async void CareCircleButton_Clicked(object sender, EventArgs e)
        {
            // Needs a NavigationPage host. Each tap pushes a new instance, so repeated taps stack
            // duplicate pages.
            await Navigation.PushAsync(new CareCircleContentPage());
        }
    }
}
