namespace DralaTix.Auth
{
    /// <summary>
    /// The Facebook sign-in, as the platform registers it in DependencyService.
    /// </summary>
    public interface IFacebookSignInManager : ISignInManager
    {
    }
}
