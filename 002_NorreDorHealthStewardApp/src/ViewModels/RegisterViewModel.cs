using NorreDor.HealthSteward.ViewModels;

namespace NorreDor.HealthStewardApp.ViewModels
{
    /// <summary>
    /// The sign-up being filled in: the register request plus the passcode typed again.
    /// </summary>
    public class RegisterViewModel : AppRegisterRequestViewModel
    {
        public string ConfirmPasscode { get; set; }
    }
}
