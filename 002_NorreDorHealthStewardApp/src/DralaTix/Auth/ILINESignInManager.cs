namespace DralaTix.Auth
{
    /// <summary>
    /// The LINE sign-in, as the platform registers it in DependencyService.
    /// </summary>
    public interface ILINESignInManager : ISignInManager
    {
    }
}
