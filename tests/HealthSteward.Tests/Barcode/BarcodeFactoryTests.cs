/*
 * Checks the QR factory end to end: a text is encoded to a PNG, the PNG is decoded by SkiaSharp,
 * and ZXing reads the code back from the pixels.
 */
using DralaTix;
using DralaTix.Barcode;
using SkiaSharp;
using Xunit;
using ZXing;

namespace HealthSteward.Tests.Barcodes
{
    public class BarcodeFactoryTests
    {
        [Fact]
        public void QrCodeOfATextDecodesBackToTheText()
        {
            var Factory = ImplementorHelper.Get<IBarcodeFactory>();
            // Shows that ImplementorHelper resolves the interface to the Droid implementation in
            // this test build.
            Assert.IsType<DralaTix.Barcode.Droid.BarcodeFactory>(Factory);

            var Png = Factory.Generate(BarcodeType.QR_CODE, "MEMBER:A123456789", 240, 240);

            using (var Bitmap = SKBitmap.Decode(Png))
            {
                Assert.Equal((240, 240), (Bitmap.Width, Bitmap.Height));
                // The bitmap's raw bytes are passed to ZXing as BGRA32, so the decoded pixel
                // layout must match that format.
                var Source = new RGBLuminanceSource(Bitmap.Bytes, Bitmap.Width, Bitmap.Height, RGBLuminanceSource.BitmapFormat.BGRA32);
                var Result = new BarcodeReaderGeneric().Decode(Source);
                Assert.Equal(BarcodeFormat.QR_CODE, Result.BarcodeFormat);
                Assert.Equal("MEMBER:A123456789", Result.Text);
            }
        }
    }
}
