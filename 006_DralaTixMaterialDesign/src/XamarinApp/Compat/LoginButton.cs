using System;
using System.ComponentModel;
using System.Threading.Tasks;
using DralaTix.OAuth.Login;
using Xamarin.Forms;

namespace DralaTix.MaterialDesign.XamarinApp.Compat
{
    /// <summary>
    /// A handler asked before a login button signs in; setting Cancel stops the sign-in.
    /// </summary>
    public delegate Task LoginPreClickedEventHandler(object sender, CancelEventArgs e);

    /// <summary>
    /// A sign-in button: a click asks every PreClicked handler in turn and, unless one cancels,
    /// signs in through LoginAsync; the outcome is raised as Completed with this button as sender.
    /// The plain button signs in with nothing, so its click is only the Clicked event.
    /// </summary>
    public class LoginButton : Button
    {
        public event LoginPreClickedEventHandler PreClicked;

        public event EventHandler<LoginCompletedEventArgs> Completed;

        public LoginButton()
        {
            this.Clicked += this.OnLoginClicked;
        }

        /// <summary>
        /// Signs in with the button's provider; null when there is none to sign in with.
        /// </summary>
        protected virtual Task<LoginCompletedEventArgs> LoginAsync()
        {
            return Task.FromResult<LoginCompletedEventArgs>(null);
        }

        private async void OnLoginClicked(object sender, EventArgs e)
        {
            if (this.PreClicked != null)
            {
                var Args = new CancelEventArgs();
                foreach (LoginPreClickedEventHandler Handler in this.PreClicked.GetInvocationList())
                {
                    await Handler(this, Args);
                }
                if (Args.Cancel)
                {
                    return;
                }
            }
            var Result = await this.LoginAsync();
            if (Result != null)
            {
                this.Completed?.Invoke(this, Result);
            }
        }
    }
}
