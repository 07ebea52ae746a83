using System.Threading.Tasks;
using DralaTix.Auth;
using DralaTix.MaterialDesign.XamarinApp.Compat;
using DralaTix.OAuth.Login;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// The Line sign-in button: signs in through the ILINESignInManager the platform registers.
    /// </summary>
    public class LineLoginButtonView : LineLoginButton
    {
        public LineLoginButtonView()
        {
            this.ImageSource = SvgImages.LineLogin;
        }

        protected override Task<LoginCompletedEventArgs> LoginAsync()
        {
            return DependencyService.Get<ILINESignInManager>().LoginAsync();
        }
    }
}
