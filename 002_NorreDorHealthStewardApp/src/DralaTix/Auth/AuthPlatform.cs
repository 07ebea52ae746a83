/*
 * Sign-in providers; Unknow is zero, the value of any unset field.
 */
namespace DralaTix.Auth
{
    public enum AuthPlatform
    {
        Unknow,
        Facebook,
        Google,
        LINE,
    }
}
