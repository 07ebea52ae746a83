using System.Threading.Tasks;
using DralaTix.Auth;
using DralaTix.MaterialDesign.XamarinApp.Compat;
using DralaTix.OAuth.Login;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// The Google sign-in button: signs in through the IGoogleSignInManager the platform registers.
    /// </summary>
    public class GoogleLoginButtonView : GoogleLoginButton
    {
        public GoogleLoginButtonView()
        {
            this.ImageSource = SvgImages.GoogleLogin;
        }

        protected override Task<LoginCompletedEventArgs> LoginAsync()
        {
            return DependencyService.Get<IGoogleSignInManager>().LoginAsync();
        }
    }
}
