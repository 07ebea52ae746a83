// The camera view's renderer on the phone: when the app's CameraView comes into view, it takes the
// picture the view asks for (TakePhoto) and hands its bytes to the app (OverlayBtnView.OnPhotoCaptured),
// as the Android head's renderer does. There is no camera here: the picture is the newest one in
// "Pictures" under the app-data folder, as stubs/Plugin.Media's camera takes it; none there takes
// nothing. A scanner view (ZXing) sees that picture too: see AttachScanner.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NorreDor.HealthStewardApp;
using NorreDor.HealthStewardApp.Control;
using Plugin.Media;
using Xamarin.Forms;
using ZXing.Net.Mobile.Forms;

namespace HealthSteward.Platform
{
    public static partial class PlatformStandIn
    {
        // Gives the camera view its renderer (Render does, when the view first comes into view).
        static void AttachCamera(CameraView camera)
        {
            camera.TakePhoto += async (sender, take) =>
            {
                var picture = await CrossMedia.Current.TakePhotoAsync(null);
                if (picture != null)
                    OverlayBtnView.OnPhotoCaptured(File.ReadAllBytes(picture.Path));
            };
        }

        // Gives a scanner view its renderer: while it is in view (its page in view, it and what holds
        // it visible) and scanning, its camera sees a frame every 200 ms, the newest picture of
        // "Pictures"; after a find the next frame waits the options' DelayBetweenContinuousScans.
        // The frames stop once the view has left the running app.
        static void AttachScanner(ZXingScannerView scanner)
        {
            var next = DateTime.MinValue;
            Device.StartTimer(TimeSpan.FromMilliseconds(200), () =>
            {
                var holders = new List<Element>();
                for (Element holder = scanner; holder != null; holder = holder.Parent)
                    holders.Add(holder);
                if (DateTime.UtcNow >= next && scanner.IsScanning && scanner.IsAnalyzing && holders.OfType<VisualElement>().All(view => view.IsVisible)
                    && pagesInView.Contains(holders.OfType<Page>().FirstOrDefault()))
                {
                    var picture = CrossMedia.Current.TakePhotoAsync(null).Result;
                    if (picture != null && scanner.ScanImage(File.ReadAllBytes(picture.Path)) != null)
                        next = DateTime.UtcNow.AddMilliseconds(scanner.Options?.DelayBetweenContinuousScans ?? 0);
                }
                return holders.Last() == Application.Current;
            });
        }
    }
}
