/*
 * Delegate signature for Completed handlers, which receive SignInCompletedEventArgs.
 */
namespace DralaTix.Auth
{
    public delegate void SignInCompletedEventHandler(object sender, SignInCompletedEventArgs e);
}
