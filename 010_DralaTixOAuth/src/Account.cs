/*
 * Holds one user's identity and token as read-only properties, set once by the constructor.
 */
namespace DralaTix.OAuth {
    public class Account {
        public string Id { get; }
        public string Email { get; }
        public string DisplayName { get; }
        public string Picture { get; }
        public string Token { get; }

        /// <summary>
        /// Stores each argument exactly as given, with no checks, so null or empty values pass
        /// through.
        /// </summary>
        public Account(string ById, string ByEmail, string ByDisplayName, string ByPicture, string ByToken) {
            Id = ById;
            Email = ByEmail;
            DisplayName = ByDisplayName;
            Picture = ByPicture;
            Token = ByToken;
        }
    }
}
