using DralaTix.Validation;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// This class represents request view model of login.
    /// </summary>
    public class LoginRequestViewModel : AppRegisterRequestViewModel, ILoginRequestViewModel
    {
        #region Overridden Properties
        /// <summary>
        /// Debugger display.
        /// </summary>
        protected override string DebuggerDisplay
        {
            // The debugger shows only the Account inherited from AppRegisterRequestViewModel, so
            // no other field appears in the debugger display.
            get { return Account; }
        }
        #endregion
    }
}
