/*
 * Sign-in outcomes; Unknow is zero, followed by Success, Error and Cancel.
 */
namespace DralaTix.Auth
{
    public enum SignInStatus
    {
        Unknow,
        Success,
        Error,
        Cancel
    }
}
