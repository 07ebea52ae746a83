/*
 * Camera view that starts scanning as soon as it is created, looks only for QR codes and re-raises
 * each scan as Completed, carrying the view's current Result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZXing.Mobile;
using Xamarin.Forms;
using NorreDor.HealthStewardApp;

namespace NorreDor.HealthStewardApp.Control
{
    public class QRCodeScannerView : ZXing.Net.Mobile.Forms.ZXingScannerView
    {
        #region Public Event
        public event BarcodeScanCompletedEventHandler Completed;
        #endregion


        #region Constructor
        public QRCodeScannerView()
        {
            this.IsScanning = true;
            this.IsAnalyzing = true;
            this.ScanResultCommand = new Command(new Action(this.GetScanResult));

            // Waits 5000 ms between continuous scan results and stays on the back camera.
            var option = new MobileBarcodeScanningOptions
            {
                DelayBetweenContinuousScans = 5000,
                UseFrontCameraIfAvailable = false,
                PossibleFormats = new List<ZXing.BarcodeFormat>()
            };

            option.PossibleFormats.Add(ZXing.BarcodeFormat.QR_CODE);
            option.TryHarder = true;
            // Takes the first resolution offered; First throws if the list is empty.
            option.CameraResolutionSelector = ByList =>
            {
                var firstSelection = ByList.First();

                return firstSelection;
            };

            this.Options = option;
        }
        #endregion


        #region Private Method
        /// <summary>
        /// Runs through ScanResultCommand; with no Completed subscriber the scan is ignored.
        /// </summary>
        private void GetScanResult()
        {
            if (this.Completed != null)
            {
                var args = new BarcodeScanCompletedEventArgs(this.Result);
                this.Completed(this, args);
            }

            return;
        }
        #endregion
    }
}
