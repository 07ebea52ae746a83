// A stand-in for the package ZXing.Net.Mobile.Forms, written for this project: the view that scans
// barcodes from the camera. The camera is a device, so the view is handed a picture instead
// (ScanImage, the bytes of an image file); while it is scanning and analysing it decodes the picture
// with ZXing.Net and, on a find, sets Result and runs ScanResultCommand, as a camera frame would.
using System.Windows.Input;
using SkiaSharp;
using Xamarin.Forms;
using ZXing.Mobile;

namespace ZXing.Net.Mobile.Forms
{
    public class ZXingScannerView : View
    {
        public static readonly BindableProperty IsScanningProperty = BindableProperty.Create(
            nameof(IsScanning), typeof(bool), typeof(ZXingScannerView), false);

        public static readonly BindableProperty IsAnalyzingProperty = BindableProperty.Create(
            nameof(IsAnalyzing), typeof(bool), typeof(ZXingScannerView), true);

        public static readonly BindableProperty ResultProperty = BindableProperty.Create(
            nameof(Result), typeof(Result), typeof(ZXingScannerView), null);

        public static readonly BindableProperty ScanResultCommandProperty = BindableProperty.Create(
            nameof(ScanResultCommand), typeof(ICommand), typeof(ZXingScannerView), null);

        public static readonly BindableProperty OptionsProperty = BindableProperty.Create(
            nameof(Options), typeof(MobileBarcodeScanningOptions), typeof(ZXingScannerView), null);

        public bool IsScanning
        {
            get { return (bool)GetValue(IsScanningProperty); }
            set { SetValue(IsScanningProperty, value); }
        }

        public bool IsAnalyzing
        {
            get { return (bool)GetValue(IsAnalyzingProperty); }
            set { SetValue(IsAnalyzingProperty, value); }
        }

        public Result Result
        {
            get { return (Result)GetValue(ResultProperty); }
            set { SetValue(ResultProperty, value); }
        }

        public ICommand ScanResultCommand
        {
            get { return (ICommand)GetValue(ScanResultCommandProperty); }
            set { SetValue(ScanResultCommandProperty, value); }
        }

        public MobileBarcodeScanningOptions Options
        {
            get { return (MobileBarcodeScanningOptions)GetValue(OptionsProperty); }
            set { SetValue(OptionsProperty, value); }
        }

        /// <summary>
        /// Shows the camera a picture: the bytes of an image file (PNG, JPEG, …). Returns what was
        /// decoded, or null when the view is not scanning and analysing, the bytes are no image, or
        /// the picture holds no code of the wanted formats.
        /// </summary>
        public Result ScanImage(byte[] ByImageFile)
        {
            if (!this.IsScanning || !this.IsAnalyzing)
                return null;

            Result Found;
            using (var Codec = SKCodec.Create(new SKMemoryStream(ByImageFile)))
            {
                if (Codec == null)
                    return null;
                var Info = new SKImageInfo(Codec.Info.Width, Codec.Info.Height, SKColorType.Bgra8888, SKAlphaType.Unpremul);
                using (var Bitmap = SKBitmap.Decode(Codec, Info))
                {
                    var Source = new RGBLuminanceSource(
                        Bitmap.Bytes, Bitmap.Width, Bitmap.Height, RGBLuminanceSource.BitmapFormat.BGRA32);
                    var Reader = new BarcodeReaderGeneric();
                    if (this.Options != null)
                    {
                        Reader.Options.PossibleFormats = this.Options.PossibleFormats;
                        Reader.Options.TryHarder = this.Options.TryHarder;
                    }
                    Found = Reader.Decode(Source);
                }
            }

            if (Found != null)
            {
                this.Result = Found;
                if (this.ScanResultCommand != null && this.ScanResultCommand.CanExecute(Found))
                    this.ScanResultCommand.Execute(Found);
            }
            return Found;
        }
    }
}
