/*
 * Login request that fills DeviceId and Platform from DeviceInfo when constructed, so callers need
 * not set them.
 */
using NorreDor.HealthSteward.ViewModels;

namespace NorreDor.HealthStewardApp.ViewModels
{
    public class LoginViewModel : LoginRequestViewModel
    {
        public LoginViewModel()
        {
            this.DeviceId = DeviceInfo.DeviceIdentifier;
            this.Platform = DeviceInfo.DevicePlatformType;
        }
    }
}
