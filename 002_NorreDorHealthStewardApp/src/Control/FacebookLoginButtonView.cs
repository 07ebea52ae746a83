using System.Threading.Tasks;
using DralaTix.Auth;
using DralaTix.MaterialDesign.XamarinApp.Compat;
using DralaTix.OAuth.Login;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// The Facebook sign-in button: signs in through the IFacebookSignInManager the platform registers.
    /// </summary>
    public class FacebookLoginButtonView : FacebookLoginButton
    {
        public FacebookLoginButtonView()
        {
            this.ImageSource = SvgImages.FacebookLogin;
        }

        protected override Task<LoginCompletedEventArgs> LoginAsync()
        {
            return DependencyService.Get<IFacebookSignInManager>().LoginAsync();
        }
    }
}
