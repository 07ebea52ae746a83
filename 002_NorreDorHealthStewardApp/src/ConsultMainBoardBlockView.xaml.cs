/*
 * Home-board tile for online consultation: the constructor sets its icon and title, and a tap
 * opens the consultation list for care members or shows a refusal message otherwise.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Plugin.FilePicker.Abstractions;
using Plugin.FilePicker;


using System.Net.Http;
using Newtonsoft.Json;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Plugin.Media;
using ZXing.Net.Mobile.Forms;
using ZXing;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConsultMainBoardBlockView : HelpingSourceView
    {
        public ConsultMainBoardBlockView()
        {
            InitializeComponent();
            SvgImageSource = SvgImages.PhoneColored;
            Title = "線上諮詢";
        }

        protected override async void OnTapped()
        {
            if (Globals.IsCareMember())
            {
                // A fresh list page is built on every tap, so repeated taps push separate
                // instances.
                ConsultListPage page = new ConsultListPage();
                await HomePage.Navigation.PushAsync(page);
            }
            else
            {
                // Non-members get only this message and stay on the home page.
                await HomePage.ShowMessage("您尚未成為體系照護會員，無法使用此功能");
            }
        }
    }
}
