/*
 * Turns a button into a social sign-in trigger. Setting Type resolves the matching sign-in manager
 * from DependencyService, sets the icon and keeps the manager in _SignInManager for later clicks.
 * A click first lets PrepareLogin handlers cancel, then subscribes to the manager's Completed
 * event and calls Login. When the manager reports back, the handler unsubscribes, checks that the
 * manager still matches the current Type and re-raises the result as this button's Completed. On
 * iOS a Line button shows a message on the visible page instead.
 */
using System;
using System.ComponentModel;
using DralaTix.Auth;
using Xamarin.Forms;
using NorreDor.HealthSteward;
using FFImageLoading.Svg.Forms;

namespace NorreDor.HealthStewardApp.Control
{
    public class OAuthLoginButton : Button
    {
        #region Private Field
        /// <summary>
        /// Stays null until Type becomes Facebook, Google or Line and DependencyService returns an
        /// implementation; a click while it is null does nothing.
        /// </summary>
        private ISignInManager _SignInManager;
        #endregion

        #region Public Property
        /// <summary>
        /// Two-way by default, and every change runs OnTypeChanged, so a binding that sets Type
        /// also swaps the manager and icon; the Null default resolves nothing.
        /// </summary>
        public static readonly BindableProperty TypeProperty = BindableProperty.Create
        (
            propertyName: "Type",
            returnType: typeof(AccountBindingType),
            declaringType: typeof(OAuthLoginButton),
            defaultValue: AccountBindingType.Null,
            defaultBindingMode: BindingMode.TwoWay,
            propertyChanged: (bindable, oldValue, newValue) => (bindable as OAuthLoginButton).OnTypeChanged()
        );

        /// <summary>
        /// 取得/設定 登入帳戶類別。
        /// </summary>
        public AccountBindingType Type
        {
            get { return (AccountBindingType)GetValue(TypeProperty); }
            set { SetValue(TypeProperty, value); }
        }
        #endregion

        #region Public Event
        /// <summary>
        /// Handlers share one CancelEventArgs, so the Cancel value left after the last handler
        /// decides whether the login starts.
        /// </summary>
        public event CancelEventHandler PrepareLogin;
        /// <summary>
        /// Raised at most once per started login, and only when the reporting manager still matches
        /// Type.
        /// </summary>
        public event EventHandler<SignInCompletedEventArgs> Completed;
        #endregion

        #region Constructor
        public OAuthLoginButton()
        {
            this.Clicked += this.OnClicked;
        }
        #endregion

        #region Private Method
        private void OnTypeChanged()
        {
            var typeValue = this.Type;
            ISignInManager manager = null;
            // Any other value, such as Null, leaves manager null and the image untouched.
            switch (typeValue)
            {
                case AccountBindingType.Facebook:
                    manager = DependencyService.Get<IFacebookSignInManager>();
                    this.ImageSource = SvgImages.FacebookLogin;
                    break;
                case AccountBindingType.Google:
                    manager = DependencyService.Get<IGoogleSignInManager>();
                    this.ImageSource = SvgImages.GoogleLogin;
                    break;
                case AccountBindingType.Line:
                    manager = DependencyService.Get<ILINESignInManager>();
                    this.ImageSource = SvgImages.LineLogin;
                    break;
            }

            // A manager is kept only once one is found; its Completed event is subscribed only
            // while a login started by this button is pending.
            if (manager != null)
            {
                _SignInManager = manager;
            }

            return;
        }

        private void OnClicked(object sender, EventArgs e)
        {
            if (Device.RuntimePlatform == Device.iOS && Type == AccountBindingType.Line)
            {
                // Finds the visible StandardPage: inside an ExtendNavigationPage it is the current
                // page, otherwise it is the main page itself.
                var app = Xamarin.Forms.Application.Current as NorreDor.HealthStewardApp.App;
                if (app.MainPage != null)
                {
                    StandardPage mainPage = null;
                    if (app.MainPage is ExtendNavigationPage enPage)
                    {
                        mainPage = enPage.CurrentPage as StandardPage;
                    }
                    else
                    {
                        mainPage = app.MainPage as StandardPage;
                    }

                    if (mainPage != null)
                    {
                        mainPage.ShowMessage("功能開發中");
                    }
                }
                return;
            }

            var manager = _SignInManager;
            if (manager == null)
            {
                return;
            }

            bool prepareStatus = false;
            if (PrepareLogin != null)
            {
                var args = new CancelEventArgs();
                this.PrepareLogin(this, args);
                prepareStatus = args.Cancel;

            }

            if (prepareStatus)
            {
                return;
            }

            // Removing before adding keeps a single subscription after repeated clicks, so one
            // completion is not relayed twice.
            manager.Completed -= this.SignInManager_Completed;
            manager.Completed += this.SignInManager_Completed;
            manager.Login();

            return;
        }

        private void SignInManager_Completed(object sender, SignInCompletedEventArgs e)
        {
            var manager = sender as ISignInManager;
            if (manager == null)
            {
                return;
            }
            // Unsubscribed first, so the handler runs once per Login even when the result below is
            // dropped.
            manager.Completed -= this.SignInManager_Completed;

            // Drops results from a manager of another kind: if Type changed from Google to
            // Facebook while a Google login was pending, the Google manager fails the Facebook
            // check and nothing is raised. A Null Type skips the check.
            switch (this.Type)
            {
                case AccountBindingType.Facebook:
                    if (!(manager is IFacebookSignInManager))
                    {
                        return;
                    }
                    break;
                case AccountBindingType.Google:
                    if (!(manager is IGoogleSignInManager))
                    {
                        return;
                    }
                    break;
                case AccountBindingType.Line:
                    if (!(manager is ILINESignInManager))
                    {
                        return;
                    }
                    break;
            }

            if (this.Completed != null)
            {
                this.Completed(this, e);
            }

            return;
        }
        #endregion
    }
}
