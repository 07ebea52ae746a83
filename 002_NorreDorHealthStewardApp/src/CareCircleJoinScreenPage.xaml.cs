using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using NorreDor.HealthStewardApp.Control;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// Scans a relative's 關注碼 QR code. Opened from CareCircleAddPage it fills that page's code
    /// and goes back to it; opened alone it goes on to a CareCircleAddPage with the code filled.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CareCircleJoinScreenPage : ContentPage
    {
        private readonly CareCircleAddPage _AddPage;

        public CareCircleJoinScreenPage()
        {
            InitializeComponent();
        }

        public CareCircleJoinScreenPage(CareCircleAddPage ByAddPage) : this()
        {
            _AddPage = ByAddPage;
        }

        void QRCodeScannerView_Completed(object sender, BarcodeScanCompletedEventArgs e)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                // One code is enough; later frames are ignored while the page closes.
                QRCodeScannerView.IsAnalyzing = false;
                if (_AddPage != null)
                {
                    _AddPage.TraceCode = e.Text;
                }
                else
                {
                    Navigation.InsertPageBefore(new CareCircleAddPage { TraceCode = e.Text }, this);
                }
                await Navigation.PopAsync();
            });
        }
    }
}
