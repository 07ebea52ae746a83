// The camera view's renderer on the phone: when the app's CameraView comes into view, it takes the
// picture the view asks for (TakePhoto) and hands its bytes to the app (OverlayBtnView.OnPhotoCaptured),
// as the Android head's renderer does. There is no camera here: the picture is the newest one in
// "Pictures" under the app-data folder, as stubs/Plugin.Media's camera takes it; none there takes
// nothing.
using System.IO;
using System.Runtime.CompilerServices;
using NorreDor.HealthStewardApp;
using NorreDor.HealthStewardApp.Control;
using Plugin.Media;
using Xamarin.Forms;

namespace HealthSteward.Platform
{
    public static partial class PlatformStandIn
    {
        static readonly ConditionalWeakTable<CameraView, object> cameras = new ConditionalWeakTable<CameraView, object>();

        // Gives each camera view in the element a renderer, once.
        static void AttachCameras(Element element)
        {
            if (element is CameraView camera && !cameras.TryGetValue(camera, out _))
            {
                cameras.Add(camera, null);
                camera.TakePhoto += async (sender, take) =>
                {
                    var picture = await CrossMedia.Current.TakePhotoAsync(null);
                    if (picture != null)
                        OverlayBtnView.OnPhotoCaptured(File.ReadAllBytes(picture.Path));
                };
            }
            foreach (var child in ((IElementController)element).LogicalChildren)
                AttachCameras(child);
        }
    }
}
