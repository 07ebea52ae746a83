/*
 * Defines a login contract that reports its outcome only through the Completed event, since Login
 * and Logout return nothing. Handlers receive the status, account and error together in one event
 * argument.
 */
using System;

namespace DralaTix.OAuth.Login {
    public class LoginCompletedEventArgs : EventArgs {
        public Account Account { get; }
        public LoginStatus Status { get; }
        public Exception Error { get; }

        /// <summary>
        /// Account and Error are not checked against Status, so any combination can be passed.
        /// </summary>
        public LoginCompletedEventArgs(LoginStatus ByStatus, Account ByAccount, Exception ByError) {
            Status = ByStatus;
            Account = ByAccount;
            Error = ByError;
        }
    }

    public enum LoginStatus {
        Unknow = 0,
        Success = 1,
        Error = 2,
        Cancel = 3,
        Unauthorized = 4,
        /// <summary>
        /// The app's names for the same outcomes: one value each.
        /// </summary>
        Unknown = Unknow,
        Successful = Success,
        Failure = Error,
        Canceled = Cancel
    }

    public interface ILoginManager {
        event EventHandler<LoginCompletedEventArgs> Completed;
        void Login();
        void Logout();
    }
}
