namespace DralaTix.Auth
{
    /// <summary>
    /// The Google sign-in, as the platform registers it in DependencyService.
    /// </summary>
    public interface IGoogleSignInManager : ISignInManager
    {
    }
}
