/*
 * Builds a page of public resource links sorted into six categories, each shown as a two-column
 * grid with a matching bottom tab. When the page is shown it fetches the list through
 * GovermentResourceServices, clears all six grids and places each entry into its category's grid
 * in list order, then selects the FastDial tab. Switching tabs takes two calls: OnTabChanged marks
 * the active tab and SetVisible shows only that tab's grid, and every tab handler makes both
 * calls. Tapping an entry records the tap and then dials, opens a link or launches an app,
 * depending on its category.
 */
using System;
using NorreDor.HealthSteward;
using NorreDor.HealthStewardApp.Control;
using NorreDor.HealthStewardApp.Services;
using DralaTix.XamarinApp.Xaml;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms.Xaml;
using Xamarin.Forms;
using Xamarin.Essentials;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GovermentResourcePage : StandardPage
    {
        #region Property

        /// <summary>
        /// Category of the highlighted tab. OnTabChanged writes it and its main-thread callback
        /// reads it, so a queued callback sees the latest value rather than the one passed when it
        /// was queued.
        /// </summary>
        protected GovermentResourceCategory _CurrentTab;

        #endregion

        public GovermentResourcePage() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on each showing. Loading finishes before the page resets to the FastDial tab, so
        /// the grids are filled before the first one is made visible.
        /// </summary>
        protected override async void OnShown()
        {
            base.OnShown();

            await LoadData();

            Initialize();
        }

        private void Initialize()
        {
            // Tab highlight and grid visibility are set separately, so both calls are needed to
            // keep them in step.
            OnTabChanged(GovermentResourceCategory.FastDial);
            SetVisible(true, false, false, false, false, false);
        }

        /// <summary>
        /// Fills the grids from the service while the loading indicator is up. The finally block
        /// lowers the indicator on success, on the early return and on error.
        /// </summary>
        public async Task LoadData()
        {
            ShowLoadingUI = true;

            try
            {
                List<NorreDor.HealthSteward.ViewModels.GovermentResourceResponseViewModel> List = await this.LoadPageData();

                // LoadPageData returns null after it has already logged and shown its own error,
                // so the grids keep whatever they held before.
                if (List == null)
                    return;

                AddItem(List);
            }
            catch (Exception ex)
            {
                HealthSteward.Logs.LogOfExceptionAsync(ex, false);
                await ShowErrorMessage(ex);
            }
            finally
            {
                ShowLoadingUI = false;
            }
        }

        /// <summary>
        /// Wraps the service call so that any failure is logged and shown to the user here and
        /// becomes a null result for LoadData.
        /// </summary>
        private async Task<List<NorreDor.HealthSteward.ViewModels.GovermentResourceResponseViewModel>> LoadPageData()
        {
            List<NorreDor.HealthSteward.ViewModels.GovermentResourceResponseViewModel> List = null;

            try
            {
                List<NorreDor.HealthSteward.ViewModels.GovermentResourceResponseViewModel> GovermentResourceResponseViewModel = await GovermentResourceServices.GetData(this);
                List = GovermentResourceResponseViewModel;
            }
            catch (Exception ex)
            {
                HealthSteward.Logs.LogOfExceptionAsync(ex, false);
                await this.ShowErrorMessage(ex);
            }

            return List;
        }

        /// <summary>
        /// Rebuilds every grid from scratch. Each category has its own counter, which gives each
        /// entry its 1-based position within its grid, so entries keep the order of the list. An
        /// entry whose category matches none of the six cases is not added to any grid.
        /// </summary>
        private void AddItem(List<NorreDor.HealthSteward.ViewModels.GovermentResourceResponseViewModel> ByList)
        {
            // Only the children are cleared. Row definitions from an earlier load stay and are
            // reused by the placement overload.
            Grid_FastDial.Children.Clear();
            Grid_ServiceStation.Children.Clear();
            Grid_Website.Children.Clear();
            Grid_Line.Children.Clear();
            Grid_Facebook.Children.Clear();
            Grid_App.Children.Clear();

            int FastDialCount = 0;
            int ServiceStationCount = 0;
            int WebsiteCount = 0;
            int LineCount = 0;
            int FacebookCount = 0;
            int AppCount = 0;

            foreach (NorreDor.HealthSteward.ViewModels.GovermentResourceResponseViewModel Item in ByList)
            {
                ResourceItem ResourceItem = new ResourceItem(Item);
                TapGestureRecognizer TapGestureRecognizer = new TapGestureRecognizer();
                TapGestureRecognizer.Tapped += TapGestureRecognizer_Tapped;

                // The item's own Tapped event routes to the shared handler, which expects the
                // ResourceItem as sender.
                ResourceItem.Tapped += TapGestureRecognizer_Tapped;

                switch (Item.Category)
                {
                    case GovermentResourceCategory.FastDial:
                        FastDialCount++;
                        this.AddItem(ResourceItem, Grid_FastDial, FastDialCount);
                        break;
                    case GovermentResourceCategory.ServiceStation:
                        ServiceStationCount++;
                        this.AddItem(ResourceItem, Grid_ServiceStation, ServiceStationCount);
                        break;
                    case GovermentResourceCategory.Website:
                        WebsiteCount++;
                        this.AddItem(ResourceItem, Grid_Website, WebsiteCount);
                        break;
                    case GovermentResourceCategory.Line:
                        LineCount++;
                        this.AddItem(ResourceItem, Grid_Line, LineCount);
                        break;
                    case GovermentResourceCategory.Facebook:
                        FacebookCount++;
                        this.AddItem(ResourceItem, Grid_Facebook, FacebookCount);
                        break;
                    case GovermentResourceCategory.App:
                        AppCount++;
                        this.AddItem(ResourceItem, Grid_App, AppCount);
                        break;
                }
            }
        }

        /// <summary>
        /// Places the ByDataCount-th entry (1-based) into a two-column grid filled row by row. Odd
        /// counts go in column 0 of a new row and even counts go in column 1 of the row just
        /// started. Count 1 gives rows 0 and remainder 1, so a row is added if the grid has none
        /// and the item goes to column 0, row 0. Count 2 gives rows 1 and remainder 0, so no row is
        /// added and the item goes to column 1, row 0. Count 3 gives rows 1 and remainder 1, so a
        /// second row is added and the item goes to column 0, row 1.
        /// </summary>
        private void AddItem(ResourceItem ByItem, Grid ByGrid, int ByDataCount)
        {
            int PositionX = 0;
            int PositionY = 0;
            int GridRowCount = ByDataCount / 2;
            // This is ByDataCount modulo 2: 0 for even counts and 1 for odd ones.
            int GridColumnRemainder = ByDataCount - (GridRowCount * 2);

            //Row不夠時補新的Row
            if ((GridRowCount > ByGrid.RowDefinitions.Count) ||
                ((GridRowCount == ByGrid.RowDefinitions.Count) && (GridColumnRemainder != 0)))
            {
                // A row is added only when the needed row index lies beyond the existing rows, so
                // rows kept from an earlier load are reused instead of added again.
                ByGrid.RowDefinitions.Add(new RowDefinition() { Height = GridStyle.BasicHeight });
            }

            //判斷該寫在第幾列
            if (GridColumnRemainder == 0)
            {
                PositionY = GridRowCount - 1;
                PositionX = 1;
            }
            else
            {
                PositionY = GridRowCount;
                PositionX = 0;
            }

            //設置顯示位置
            ByGrid.Children.Add(ByItem, PositionX, PositionY);
        }

        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            // Both the item event and the gesture event share this one handler.
            Item_OnTapped(sender, e);
        }

        /// <summary>
        /// Records the tap through AddCounter first, then acts on the Category of the view model
        /// held in the item's BindingContext. Senders that are not a ResourceItem are ignored.
        /// </summary>
        private async void Item_OnTapped(object sender, EventArgs e)
        {
            ResourceItem Item = sender as ResourceItem;

            if (Item == null)
                return;

            NorreDor.HealthSteward.ViewModels.GovermentResourceResponseViewModel DataContext = (NorreDor.HealthSteward.ViewModels.GovermentResourceResponseViewModel)Item.BindingContext;
            GovermentResourceServices.AddCounter(this, DataContext);

            switch (DataContext.Category)
            {
                case GovermentResourceCategory.FastDial:
                case GovermentResourceCategory.ServiceStation:
                    try
                    {
                        // For these two categories Url holds the value the dialer opens. A dialer
                        // failure is logged, and the user sees no message.
                        PhoneDialer.Open(DataContext.Url);
                    }
                    catch (Exception ex)
                    {
                        HealthSteward.Logs.LogOfExceptionAsync(ex, false);
                    }
                    break;
                case GovermentResourceCategory.Website:
                case GovermentResourceCategory.Line:
                case GovermentResourceCategory.Facebook:
                    // Website, Line and Facebook entries open Url with the system launcher.
                    await Launcher.OpenAsync(DataContext.Url);
                    break;
                case GovermentResourceCategory.App:
                    // This default is kept only when the platform is neither Android nor iOS,
                    // because both platform branches overwrite it.
                    string BundleId = "com.geometry.taolecard";
                    string Url = string.Empty;

                    if (Device.RuntimePlatform == Device.Android)
                    {
                        // On Android, Url must parse as an absolute URI. Its id query parameter
                        // becomes the value passed to LaunchAppAsync, and the full URL is the
                        // fallback link.
                        Url = DataContext.Url;
                        Uri Uri = new Uri(DataContext.Url);
                        BundleId = System.Web.HttpUtility.ParseQueryString(Uri.Query, System.Text.Encoding.UTF8).Get("id");
                    }
                    else if (Device.RuntimePlatform == Device.iOS)
                    {
                        // On iOS, Url2 serves both as the value passed to LaunchAppAsync and as
                        // the fallback link.
                        Url = DataContext.Url2;
                        BundleId = Url;
                    }

                    try
                    {
                        // The platform IAppHandler reports whether the app could be launched. When
                        // it could not, the fallback URL is opened instead. An error from either
                        // step ends the tap without a message.
                        bool HasApp = await DependencyService.Get<IAppHandler>().LaunchAppAsync(BundleId);

                        if (HasApp == false)
                            await Launcher.OpenAsync(Url);

                    }
                    catch (Exception)
                    {
                    }
                    break;
            }
        }

        /// <summary>
        /// Only updates the tab highlight, so callers must also call SetVisible to switch grids.
        /// The style changes are queued on the main thread, which lets this be called from any
        /// thread. For each of the six categories exactly one tab ends up active.
        /// </summary>
        public void OnTabChanged(GovermentResourceCategory ByCurrentTab)
        {
            _CurrentTab = ByCurrentTab;

            Device.BeginInvokeOnMainThread(() =>
            {
                switch (_CurrentTab)
                {
                    case GovermentResourceCategory.FastDial:
                        SetTabStyle(BottomView_FastDial, true);
                        SetTabStyle(BottomView_ServiceStation, false);
                        SetTabStyle(BottomView_Website, false);
                        SetTabStyle(BottomView_Line, false);
                        SetTabStyle(BottomView_Facebook, false);
                        SetTabStyle(BottomView_App, false);
                        break;
                    case GovermentResourceCategory.ServiceStation:
                        SetTabStyle(BottomView_FastDial, false);
                        SetTabStyle(BottomView_ServiceStation, true);
                        SetTabStyle(BottomView_Website, false);
                        SetTabStyle(BottomView_Line, false);
                        SetTabStyle(BottomView_Facebook, false);
                        SetTabStyle(BottomView_App, false);
                        break;
                    case GovermentResourceCategory.Website:
                        SetTabStyle(BottomView_FastDial, false);
                        SetTabStyle(BottomView_ServiceStation, false);
                        SetTabStyle(BottomView_Website, true);
                        SetTabStyle(BottomView_Line, false);
                        SetTabStyle(BottomView_Facebook, false);
                        SetTabStyle(BottomView_App, false);
                        break;
                    case GovermentResourceCategory.Line:
                        SetTabStyle(BottomView_FastDial, false);
                        SetTabStyle(BottomView_ServiceStation, false);
                        SetTabStyle(BottomView_Website, false);
                        SetTabStyle(BottomView_Line, true);
                        SetTabStyle(BottomView_Facebook, false);
                        SetTabStyle(BottomView_App, false);
                        break;
                    case GovermentResourceCategory.Facebook:
                        SetTabStyle(BottomView_FastDial, false);
                        SetTabStyle(BottomView_ServiceStation, false);
                        SetTabStyle(BottomView_Website, false);
                        SetTabStyle(BottomView_Line, false);
                        SetTabStyle(BottomView_Facebook, true);
                        SetTabStyle(BottomView_App, false);
                        break;
                    case GovermentResourceCategory.App:
                        SetTabStyle(BottomView_FastDial, false);
                        SetTabStyle(BottomView_ServiceStation, false);
                        SetTabStyle(BottomView_Website, false);
                        SetTabStyle(BottomView_Line, false);
                        SetTabStyle(BottomView_Facebook, false);
                        SetTabStyle(BottomView_App, true);
                        break;
                }
            });
        }

        private void SetTabStyle(BorderBottomView ByBorderBottomView, bool Selected)
        {
            ByBorderBottomView.Active = Selected;
        }

        /// <summary>
        /// Sets each grid's visibility from its flag. Callers pass a single true to show one
        /// category.
        /// </summary>
        private void SetVisible(bool ByGridFastDial, bool ByGridServiceStation, bool ByGridWebsite, bool ByGridLine, bool ByGridFacebook, bool ByGridApp)
        {
            Grid_FastDial.IsVisible = ByGridFastDial;
            Grid_ServiceStation.IsVisible = ByGridServiceStation;
            Grid_Website.IsVisible = ByGridWebsite;
            Grid_Line.IsVisible = ByGridLine;
            Grid_Facebook.IsVisible = ByGridFacebook;
            Grid_App.IsVisible = ByGridApp;
        }

        /// <summary>
        /// Each tab handler pairs the highlight with visibility flags given in the same order as
        /// the SetVisible parameters.
        /// </summary>
        private void BottomView_FastDial_OnTapped(object sender, EventArgs e)
        {
            OnTabChanged(GovermentResourceCategory.FastDial);
            SetVisible(true, false, false, false, false, false);
        }

        private void BottomView_ServiceStation_OnTapped(object sender, EventArgs e)
        {
            OnTabChanged(GovermentResourceCategory.ServiceStation);
            SetVisible(false, true, false, false, false, false);
        }

        private void BottomView_Website_OnTapped(object sender, EventArgs e)
        {
            OnTabChanged(GovermentResourceCategory.Website);
            SetVisible(false, false, true, false, false, false);
        }

        private void BottomView_Line_OnTapped(object sender, EventArgs e)
        {
            OnTabChanged(GovermentResourceCategory.Line);
            SetVisible(false, false, false, true, false, false);
        }

        private void BottomView_Facebook_OnTapped(object sender, EventArgs e)
        {
            OnTabChanged(GovermentResourceCategory.Facebook);
            SetVisible(false, false, false, false, true, false);
        }

        private void BottomView_App_OnTapped(object sender, EventArgs e)
        {
            OnTabChanged(GovermentResourceCategory.App);
            SetVisible(false, false, false, false, false, true);
        }
    }
}
