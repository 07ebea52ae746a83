using DralaTix.Meter.Fora;
using DralaTix.Meter.Microlife;
using NorreDor.HealthSteward.ViewModels;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.ViewModels
{
    /// <summary>
    /// A supported meter. Its picture is the one the meter code (007) keeps for its Name; Image names
    /// the picture's file.
    /// </summary>
    public class MeterDeviceViewModel : ViewModelBase
    {
        public string Name { get; set; }
        public string IdentityName { get; set; }
        public string Image { get; set; }
        public ImageSource ImageSource
        {
            get
            {
                byte[] Bytes = ForaMeter.GetImage(Name) ?? MicrolifeMeter.GetImage(Name);
                return Bytes == null ? null : ImageSource.FromStream(() => new System.IO.MemoryStream(Bytes));
            }
        }
    }
}
