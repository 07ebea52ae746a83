/*
 * Shows a barcode scanner page that, once a code is read, passes the decoded text to any
 * CheckResult subscriber and then closes itself as a modal page.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;


using NorreDor.HealthStewardApp.Control;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CareMemberScreenPage : ContentPage
    {
        public event EventHandler CheckResult;
        string _RowId = string.Empty;

        public CareMemberScreenPage()
        {
            InitializeComponent();
        }

        public CareMemberScreenPage(string RowId)
        {
            InitializeComponent();
        }

        void QRCodeScannerView_Completed(object sender, 
            BarcodeScanCompletedEventArgs e)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                // The scanned text is passed as the sender argument, not in the EventArgs, so
                // handlers must cast sender to string.
                if (CheckResult != null) CheckResult.Invoke(e.Text, EventArgs.Empty);

                await Navigation.PopModalAsync();
            });
        }
    }
}
