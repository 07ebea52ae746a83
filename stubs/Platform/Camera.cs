// The camera view's renderer on the phone: when the app's CameraView comes into view, it takes the
// picture the view asks for (TakePhoto) and hands its bytes to the app (OverlayBtnView.OnPhotoCaptured),
// as the Android head's renderer does. There is no camera here: the picture is the newest one in
// "Pictures" under the app-data folder, as stubs/Plugin.Media's camera takes it; none there takes
// nothing.
using System.IO;
using NorreDor.HealthStewardApp;
using NorreDor.HealthStewardApp.Control;
using Plugin.Media;
using Xamarin.Forms;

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
    }
}
