/*
 * Exposes fixed permission name strings as static read-only properties for callers.
 */
namespace DralaTix.Facebook
{
    public static class Permission
    {
        public static string PublicProfile => "public_profile";
        public static string Email => "email";
        public static string UserBirthday => "user_birthday";
    }
}
