using System.Threading.Tasks;
using DralaTix.Auth;
using DralaTix.OAuth.Login;

namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// Signs in through a platform sign-in manager (DependencyService) for the login button views.
    /// </summary>
    internal static class SignInManagerExtensions
    {
        /// <summary>
        /// Starts the manager's login and finishes with its one Completed answer, as the login
        /// buttons report it; null when the platform registers no such manager (nothing happens,
        /// as with OAuthLoginButton).
        /// </summary>
        public static Task<LoginCompletedEventArgs> LoginAsync(this ISignInManager ByManager)
        {
            if (ByManager == null)
            {
                return Task.FromResult<LoginCompletedEventArgs>(null);
            }
            var Source = new TaskCompletionSource<LoginCompletedEventArgs>();
            SignInCompletedEventHandler Handler = null;
            Handler = (sender, e) =>
            {
                ByManager.Completed -= Handler;
                var Account = e.Account == null ? null : new DralaTix.OAuth.Account(e.Account.Id, e.Account.Email, e.Account.DisplayName, e.Account.Picture, e.Account.Token);
                // SignInStatus and LoginStatus number the same outcomes alike.
                Source.TrySetResult(new LoginCompletedEventArgs((LoginStatus)(int)e.Status, Account, e.Error));
            };
            ByManager.Completed += Handler;
            ByManager.Login();
            return Source.Task;
        }
    }
}
