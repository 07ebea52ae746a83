/*
 * A XAML-backed page whose only behaviour is opening a care circle page when its button is
 * clicked; the shown and appearing overrides only defer to the base class.
 */
using System;
using Xamarin.Essentials;
using ZXing;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Runtime.CompilerServices;
using ZXing.Mobile;
using ZXing.Common;
using NorreDor.HealthSteward;


namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LiutcPage : StandardPage
    {
        public LiutcPage()
        {
            // Builds the compiled XAML layout, which must run before any named element on the page
            // is used.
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

        async void CareCircleButton_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new CareCircleContentPage());
        }
    }
}
