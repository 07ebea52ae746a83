using System;
using System.Net;
using System.Threading.Tasks;
using DralaTix.Net;
using DralaTix.Validation;
using FFImageLoading.Svg.Forms;
using NorreDor.HealthSteward;
using NorreDor.HealthStewardApp.Control;
using SlideOverKit;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// The page most of the app's pages stand on. The header holds the title bar (BarTitleView: the
    /// title, the back and the left-menu buttons) and the add, filter and ring buttons; the body holds
    /// MainContent, the FilterView over its top and the AlertView over all of it; the loading view is
    /// drawn over the whole page. LeftMenu is the menu that slides in (SlideOverKit). OnShown runs once,
    /// when the page is first shown. What a page's XAML holds directly is its MainContent.
    /// </summary>
    [ContentProperty(nameof(MainContent))]
    public class StandardPage : PageBase
    {
        #region Private Declaration
        private const string MessageTitle = "溫馨提醒";
        private const string MessageButton = "我知道了";

        private readonly BarTitleView _TitleView;
        private readonly SvgCachedImage _AddButton;
        private readonly SvgCachedImage _FilterButton;
        private readonly SvgCachedImage _RingButton;
        private readonly BoxView _DotIcon;
        private readonly ContentView _MainContentView;
        private readonly ContentView _FilterContentView;
        private readonly Grid _AlertLayer;
        private readonly ContentView _AlertContentView;
        private bool _ApplyFilter;
        private bool _Shown;
        #endregion

        #region Public Properties
        public View MainContent
        {
            get { return this._MainContentView.Content; }
            set { this._MainContentView.Content = value; }
        }

        public Thickness MainPadding
        {
            get { return this._MainContentView.Padding; }
            set { this._MainContentView.Padding = value; }
        }

        public View AlertView
        {
            get { return this._AlertContentView.Content; }
            set { this._AlertContentView.Content = value; }
        }

        public View FilterView
        {
            get { return this._FilterContentView.Content; }
            set { this._FilterContentView.Content = value; }
        }

        public View LeftMenu
        {
            get { return this.SlideMenu?.Content; }
            set { this.SlideMenu = new SlideMenuView { Content = value }; }
        }

        public bool ShowLoadingUI
        {
            get { return this.ShowRootView; }
            set { this.ShowRootView = value; }
        }

        public bool ShowBackButton
        {
            get { return this._TitleView.ShowBackButton; }
            set { this._TitleView.ShowBackButton = value; }
        }

        public bool ShowLeftMenuButton
        {
            get { return this._TitleView.ShowLeftMenuButton; }
            set { this._TitleView.ShowLeftMenuButton = value; }
        }

        public bool ShowAddButton
        {
            get { return this._AddButton.IsVisible; }
            set { this._AddButton.IsVisible = value; }
        }

        public bool ShowFilterButton
        {
            get { return this._FilterButton.IsVisible; }
            set { this._FilterButton.IsVisible = value; }
        }

        public bool ShowRingButton
        {
            get { return this._RingButton.IsVisible; }
            set { this._RingButton.IsVisible = value; }
        }

        public bool ShowDotIcon
        {
            get { return this._DotIcon.IsVisible; }
            set { this._DotIcon.IsVisible = value; }
        }

        public bool ShowAlertView
        {
            get { return this._AlertLayer.IsVisible; }
            set { this._AlertLayer.IsVisible = value; }
        }

        public bool ShowFilterView
        {
            get { return this._FilterContentView.IsVisible; }
            set { this._FilterContentView.IsVisible = value; }
        }

        /// <summary>
        /// Whether the list is filtered now; the filter button shows it.
        /// </summary>
        public bool ApplyFilter
        {
            get { return this._ApplyFilter; }
            set
            {
                this._ApplyFilter = value;
                this._FilterButton.Source = value ? SvgImages.FilterRemove : SvgImages.CreateImageSource("Filter");
            }
        }
        #endregion

        #region Constructor
        public StandardPage()
        {
            // The page draws its own title bar, so a navigation page shows none above it.
            NavigationPage.SetHasNavigationBar(this, false);

            this._TitleView = new BarTitleView(this);
            this._AddButton = HeaderButton(SvgImages.CreateImageSource("Add"), (sender, e) => this.DoAdd());
            this._FilterButton = HeaderButton(SvgImages.CreateImageSource("Filter"), (sender, e) => this.ShowFilterView = !this.ShowFilterView);
            this._RingButton = HeaderButton(SvgImages.Bell, (sender, e) => this.DoRing());
            this._DotIcon = new BoxView { Color = ColorPicker.Red, CornerRadius = 4, WidthRequest = 8, HeightRequest = 8, IsVisible = false,
                HorizontalOptions = LayoutOptions.End, VerticalOptions = LayoutOptions.Start };
            var Header = new Grid();
            Header.Children.Add(this._TitleView);
            Header.Children.Add(new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.End,
                Children = { this._AddButton, this._FilterButton, new Grid { Children = { this._RingButton, this._DotIcon } } }
            });
            this.HeaderView = Header;

            this._MainContentView = new ContentView { Padding = new Thickness(PageStyle.Padding) };
            this._FilterContentView = new ContentView { IsVisible = false, BackgroundColor = Color.White, VerticalOptions = LayoutOptions.Start };
            this._AlertContentView = new ContentView { HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center };
            this._AlertLayer = new Grid { IsVisible = false, BackgroundColor = Color.FromRgba(0, 0, 0, 0.5), Children = { this._AlertContentView } };
            var EmptyAreaTap = new TapGestureRecognizer();
            EmptyAreaTap.Tapped += (sender, e) => this.DoAlertViewEmptyAreaTapped();
            this._AlertLayer.GestureRecognizers.Add(EmptyAreaTap);
            this.BodyView = new Grid { Children = { this._MainContentView, this._FilterContentView, this._AlertLayer } };

            this.RootView = new Grid
            {
                BackgroundColor = Color.FromRgba(0, 0, 0, 0.3),
                Children = { new StandardActivityIndicator { IsRunning = true, HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center } }
            };

            this.ShowFooter = true;
            this.ShowAddButton = false;
            this.ShowFilterButton = false;
            this.ShowRingButton = false;

            // The title bar tells its taps by messages that carry this page as the sender.
            MessagingCenter.Subscribe<StandardPage, string>(this, "OnBackButtonTapped", (sender, e) => this.GoBack(), this);
            MessagingCenter.Subscribe<StandardPage, string>(this, "OnLeftMenuButtonTapped", (sender, e) => this.ShowMenu(), this);
        }
        #endregion

        #region Public Methods
        public Task ShowMessage(string ByMessage)
        {
            return this.ShowMessage(MessageTitle, ByMessage);
        }

        public Task ShowMessage(string ByTitle, string ByMessage)
        {
            return this.DisplayAlert(ByTitle, ByMessage, MessageButton);
        }

        /// <summary>
        /// Logs the error and shows its message.
        /// </summary>
        public Task ShowErrorMessage(Exception ByException)
        {
            Logs.LogOfExceptionAsync(ByException, true);
            return this.ShowMessage(ByException.Message);
        }

        public Task<bool> ShowConfirm(string ByMessage, string ByAccept, string ByCancel)
        {
            return this.DisplayAlert(MessageTitle, ByMessage, ByAccept, ByCancel);
        }

        public Task ShowFunctionNotImplementMessage()
        {
            return this.ShowMessage("此功能尚未開放");
        }

        /// <summary>
        /// False when the web API no longer takes the user's token: the login then ends as a logout
        /// does (the profile is cleared and the login page shown), after a message when showAlert is
        /// set. Every other answer passes; the caller reads its status.
        /// </summary>
        public async Task<bool> CheckAuthorization(DataResponse ByResponse, bool showAlert = false)
        {
            if (ByResponse.StatusCode != HttpStatusCode.Unauthorized)
                return true;
            if (showAlert)
                await this.ShowMessage("登入已逾時，請重新登入");
            UserProfile.Clear();
            (Application.Current as App).GoToLoginPage();
            return false;
        }

        /// <summary>
        /// Shows or hides the loading view; finishes once the change is made on the main thread.
        /// </summary>
        public Task SetLoadingVisibleAsync(bool visible)
        {
            var Done = new TaskCompletionSource<bool>();
            this.ShowLoadingUI = visible;
            this.BeginInvokeOnMainThread(() => Done.SetResult(true));
            return Done.Task;
        }

        /// <summary>
        /// Validates the object by its validation attributes (DralaTix.Validation); on a failure the
        /// first message is shown and false returned.
        /// </summary>
        public async Task<bool> TryValidateObject(object ByObject, bool StopWhenFailure = true)
        {
            var Result = Validates.ValidateObject(ByObject, StopWhenFailure);
            if (Result.Valid)
                return true;
            string[] Messages = Result.GetFailureMessages(Result.FailureProperties[0]);
            await this.ShowMessage(Messages != null && Messages.Length > 0 ? Messages[0] : Result.FailureProperties[0]);
            return false;
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Runs once, when the page is first shown.
        /// </summary>
        protected virtual void OnShown()
        {
        }

        /// <summary>
        /// The add button was tapped.
        /// </summary>
        protected virtual void DoAdd()
        {
        }

        /// <summary>
        /// The ring button was tapped.
        /// </summary>
        protected virtual void DoRing()
        {
        }

        /// <summary>
        /// The area around the AlertView was tapped.
        /// </summary>
        protected virtual void DoAlertViewEmptyAreaTapped()
        {
        }

        /// <summary>
        /// Asked before the page goes back; false keeps the page.
        /// </summary>
        protected virtual Task<bool> PrepareBack()
        {
            return Task.FromResult(true);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            if (this._Shown)
                return;
            this._Shown = true;
            this.OnShown();
        }

        /// <summary>
        /// The phone's back key goes back as the title bar's back button does, when there is a page
        /// to go back to.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            if (this.Navigation.NavigationStack.Count <= 1)
                return base.OnBackButtonPressed();
            this.GoBack();
            return true;
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == TitleProperty.PropertyName)
                this._TitleView.Title = this.Title;
        }
        #endregion

        #region Private Methods
        private static SvgCachedImage HeaderButton(ImageSource BySource, EventHandler ByTapped)
        {
            var Button = new SvgCachedImage { Source = BySource, Aspect = Aspect.AspectFit, WidthRequest = 24, HeightRequest = 24 };
            var Tap = new TapGestureRecognizer();
            Tap.Tapped += ByTapped;
            Button.GestureRecognizers.Add(Tap);
            return Button;
        }

        /// <summary>
        /// Pops the page, or closes the modal page it stands on, unless PrepareBack keeps it.
        /// </summary>
        private async void GoBack()
        {
            if (!await this.PrepareBack())
                return;
            if (this.Navigation.NavigationStack.Count > 1)
                await this.Navigation.PopAsync();
            else if (this.Navigation.ModalStack.Count > 0)
                await this.Navigation.PopModalAsync();
        }
        #endregion
    }
}
