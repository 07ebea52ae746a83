/*
 * Contract for a sign-in manager: Login, Logout, current login state and a completion event.
 */
namespace DralaTix.Auth
{
    public interface ISignInManager
    {
        bool IsLoggedIn { get; }

        event SignInCompletedEventHandler Completed;

        void Login();
        void Logout();
    }
}
