/*
 * Holds sign-in data that cannot be changed after construction. Account carries an identity and
 * its token. SignInCompletedEventArgs and SignInResult each pair a SignInStatus with an optional
 * exception, and the event args also carry the account.
 */
using System;

namespace DralaTix.Auth {
    public class Account {
        public string Id { get; }
        public string Email { get; }
        public string DisplayName { get; }
        public string Picture { get; }
        public string Token { get; }
        /// <summary>
        /// Each value is stored exactly as passed, with no checks, so null or empty strings pass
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
    public class SignInCompletedEventArgs : EventArgs {
        public Account Account { get; }
        public SignInStatus Status { get; }
        public Exception Error { get; }
        /// <summary>
        /// The account and error are taken as given, and either may be null.
        /// </summary>
        public SignInCompletedEventArgs(SignInStatus ByStatus, Account ByAccount, Exception ByError) {
            Status = ByStatus;
            Account = ByAccount;
            Error = ByError;
        }
    }
    public class SignInResult {
        public SignInStatus Status { get; }
        public Exception Error { get; }
        /// <summary>
        /// This pairs a status with an error but holds no account.
        /// </summary>
        public SignInResult(SignInStatus ByStatus, Exception ByError) {
            Status = ByStatus;
            Error = ByError;
        }
    }

}
