namespace DralaTix.MaterialDesign.XamarinApp.Compat
{
    /// <summary>
    /// The Facebook sign-in button; the app's button view says how it signs in.
    /// </summary>
    public class FacebookLoginButton : LoginButton
    {
    }
}
