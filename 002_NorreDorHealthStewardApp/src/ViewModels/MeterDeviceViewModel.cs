using NorreDor.HealthSteward.ViewModels;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.ViewModels
{
    /// <summary>
    /// A supported meter. Image names its picture among the app's embedded Images.
    /// </summary>
    public class MeterDeviceViewModel : ViewModelBase
    {
        public string Name { get; set; }
        public string IdentityName { get; set; }
        public string Image { get; set; }
        public ImageSource ImageSource { get { return ImageSource.FromResource("NorreDor.HealthStewardApp.Images." + Image, typeof(MeterDeviceViewModel).Assembly); } }
    }
}
