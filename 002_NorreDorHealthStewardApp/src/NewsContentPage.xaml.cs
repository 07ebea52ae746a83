/*
 * A Xamarin.Forms page that shows one news item, fetched by row id, in a web view, with favorite,
 * share and next/previous preview controls. SetContent drives each display: it rebuilds the web
 * view, loads the item through LoadData, marks it read via SetReadAndGetBadge to refresh the
 * owning tab's badge, then binds the page. The owning NewsTabContentView, the sibling list and the
 * loaded item are kept in fields that the tap, favorite and share handlers share. Link and video
 * items are opened outside the app through Launcher.
 */
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp.ViewModels;
using DralaTix.Net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using NorreDor.HealthStewardApp.Services;
using NorreDor.HealthStewardApp.Control;
using Xamarin.Essentials;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NewsContentPage : StandardPage
    {
        /// <summary>
        /// Owning tab view; receives badge counts and is asked to refresh its data and favorite
        /// list.
        /// </summary>
        private NewsTabContentView _NewsTabContentView;
        /// <summary>
        /// Last successfully loaded item; read by the favorite and share handlers, null until a
        /// load succeeds.
        /// </summary>
        private NewsViewModel _CurrentNews;
        /// <summary>
        /// Sibling items used to choose the preview entry; when null the preview view is hidden.
        /// </summary>
        private List<NewsItemViewModel> _CurrentList;
        /// <summary>
        /// Replaced with a new instance on every SetContent call.
        /// </summary>
        private StandardWebView _WebView;

        public NewsContentPage()
        {
            // Leaves every field unset; handlers that read _CurrentNews or _NewsTabContentView
            // depend on the other constructor having run.
            InitializeComponent();
        }
        public NewsContentPage(NewsTabContentView ByNewsTabContentView, NewsItemViewModel ByViewModel,List<NewsItemViewModel> ByList)
        {
            InitializeComponent();
            Initialize(ByNewsTabContentView, ByViewModel,ByList);
        }

        private void Initialize(NewsTabContentView ByNewsTabContentView, NewsItemViewModel ByViewModel, List<NewsItemViewModel> ByList)
        {
            ShowFooter = true;
            _NewsTabContentView = ByNewsTabContentView;
            // SetContent is async void and returns at its first await; it reads _CurrentList only
            // after the load resumes.
            SetContent(ByViewModel);
            _CurrentList = ByList;
        }

        /// <summary>
        /// Returns null when authorization fails or an exception is caught; the loading overlay is
        /// cleared in every case.
        /// </summary>
        private async Task<NewsViewModel> LoadData(String ByRowId)
        {
            this.ShowLoadingUI = true;
            NewsViewModel Response = null;
            try
            {
                DataResponse<NewsViewModel> DataResponse = await Services.NewsServices.GetNews(ByRowId);

                if (await CheckAuthorization(DataResponse))
                {
                    Response = DataResponse.Data;

                    // An item with a VideoUrl gets an underlined blue title, while all others get
                    // plain black text.
                    if (!string.IsNullOrEmpty(Response.VideoUrl))
                    {
                        DataTitle.FontAttributes = FontAttributes.None;
                        DataTitle.TextDecorations = TextDecorations.Underline;
                        DataTitle.TextColor = Color.Blue;
                    }
                    else
                    {
                        DataTitle.FontAttributes = FontAttributes.None;
                        DataTitle.TextDecorations = TextDecorations.None;
                        DataTitle.TextColor = Color.Black;
                    }
                    

                    DataResponse = null;
                }
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex);
                await ShowErrorMessage(ex);
            }
            finally
            {
                ShowLoadingUI = false;
            }

            return Response;
        }

        private async void NewsItemView_Preview_OnTapped(object sender, EventArgs  e)
        {
            NewsItemView View = sender as NewsItemView;

            if(View == null)
            {
                return;
            }

            NewsItemViewModel ViewModel = View.BindingContext as NewsItemViewModel;
              

            // For link or video items an empty VideoUrl only shows a message and the item still
            // loads below; otherwise the item is marked read before the user confirms leaving the
            // app.
            if (ViewModel.Type == (int)NewsType.連結 || ViewModel.Type == (int)NewsType.影音)
            {
               
                if(string.IsNullOrEmpty(ViewModel.VideoUrl))
                {
                    await ShowMessage("無法播放這個影片，請稍後再試");
                }
                else
                {
                    int BadgeNumber = await SetReadAndGetBadge(ViewModel.RowId);
                    _NewsTabContentView.Badge = BadgeNumber;

                    bool GotoNews = await DisplayAlert("溫馨提醒", "您即將離開晴川醫療小管家APP，確定要前往" +((NewsType)ViewModel.Type).ToString()+"？", "我確定", "再考慮一下");

                    // Declining keeps the current item on screen; confirming lets SetContent load
                    // it and open the URL.
                    if (GotoNews == false)
                    {
                        return;
                    }
                }
            }

            SetContent(ViewModel);
        }

        async void SetContent(NewsItemViewModel ByViewModel)
        {
           


            // Removing the previous view first keeps only one web view in row 1 of the grid.
            if (_WebView != null)
            {
                Grid_NewsContent.Children.Remove(_WebView);
            }
            _WebView = new StandardWebView();

            _WebView.HorizontalOptions = LayoutOptions.Fill;
            _WebView.VerticalOptions = LayoutOptions.Fill;
            _WebView.BackgroundColor = Color.Transparent;

            _WebView.UrlChanged += WebView_UrlChanged;

            // Link and video items size the first row to its content, while other items let it
            // take the remaining space.
            if(ByViewModel.Type == (int)NewsType.影音 || ByViewModel.Type == (int)NewsType.連結)
            {
                RowOne.Height = GridLength.Auto;
            }
            else
            {
                RowOne.Height = GridLength.Star;
            }

            Grid_NewsContent.Children.Add(_WebView, 0, 1);

            NewsViewModel LoadedNews = await LoadData(ByViewModel.RowId);

            

            // A null load result leaves the previous binding and badge untouched, apart from the
            // new empty web view.
            if (LoadedNews != null)
            {
                _CurrentNews = LoadedNews;
                // The server marks the item read and returns the new unread count for the tab
                // badge.
                int BadgeNumber = await SetReadAndGetBadge(ByViewModel.RowId);
                _NewsTabContentView.Badge = BadgeNumber;
                

                BindingContext = _CurrentNews;
                _WebView.Source = _CurrentNews.HtmlSource;
                SvgImage_FavoriteIcon.Source = _CurrentNews.IsFavorite ? SvgImages.HeartFilled : SvgImages.Heart;
                
                if(_CurrentList != null)
                {
                    NewsItemView_Preview.IsVisible = true;
                    BindingPreviewNews(ByViewModel);
                    // The tab is refreshed so its list reflects the item just marked read.
                    await _NewsTabContentView.RefreshData();
                }
                else
                {
                    NewsItemView_Preview.IsVisible = false;
                }

                if (ByViewModel.Type == (int)NewsType.影音 || ByViewModel.Type == (int)NewsType.連結)
                {
                    // Link and video items open their VideoUrl outside the app after the page is
                    // bound.
                    await Xamarin.Essentials.Launcher.OpenAsync(ByViewModel.VideoUrl);
                }
               
            }
        }

        private void WebView_UrlChanged(object sender, UrlChangedEventArgs e)
        {
            if(string.IsNullOrEmpty(e.Url))
            {
                return;
            }

            // Any URL starting with "http", in any case and including https, goes to the external
            // browser, and Handled is set so the web view does not navigate itself.
            if(e.Url.StartsWith("http",StringComparison.InvariantCultureIgnoreCase))
            {
                
                try
                {
                    Xamarin.Essentials.Browser.OpenAsync(e.Url);
                    e.Handled = true;
                }
                catch(Exception ex)
                {
                    Logs.LogOfExceptionAsync(ex);
                }
            }
        }

        private async void FavoriteNews_OnTapped(object sender, EventArgs e)
        {
            // The server toggles the favorite and SetFavorite updates the heart icon from the
            // state it returns.
            await SetFavorite(_CurrentNews.RowId);
        }

        private async void ShareNews_OnTapped(object sender, EventArgs e)
        {
            // For example, row id "A1" becomes the site base URL followed by
            // "/app/Members/News/Detail/A1".
            string Url = Globals.GetWebSiteUrl() + "/app/Members/News/Detail/" + _CurrentNews.RowId;

            var request = new ShareTextRequest
            {
                
                Uri = Url,
                Title = _CurrentNews.Title,
                Subject = _CurrentNews.Title,
            };

            await Share.RequestAsync(request);
        }

        /// <summary>
        /// Prefers a following item and falls back to the preceding one; with neither, the preview
        /// is hidden.
        /// </summary>
        private void BindingPreviewNews(NewsItemViewModel ByViewModel)
        {
            // This picks the first match in list order, not the smallest Order above the current
            // one.
            var NextItems = _CurrentList.Where(c => c.Order > ByViewModel.Order);

            if (NextItems.Any())
            {
                Label_PreviewTitle.Text = "下一則";
                NewsItemView_Preview.BindingContext = NextItems.FirstOrDefault();
                return;
            }

            // Sorting descending first makes FirstOrDefault the nearest lower Order; for Orders 1,
            // 2 and 3 with current 3 there is no next item, so 2 is shown.
            var PreviewItems = _CurrentList.OrderByDescending(c => c.Order).Where(c => c.Order < ByViewModel.Order);

            if (PreviewItems.Any())
            {

                Label_PreviewTitle.Text = "上一則";
                NewsItemView_Preview.BindingContext = PreviewItems.FirstOrDefault();
                return;
            }

            NewsItemView_Preview.IsVisible = false;

        }

        private void ShareView_Share_Clicked(object sender, ShareEventArgs e)
        {
            
        }

        [Obsolete]
        private async Task SetRead(String ByRowId)
        {
            this.ShowLoadingUI = true;
            try
            {
                DataResponse Response = await NewsServices.SetRead(ByRowId);

                if (await CheckAuthorization(Response))
                {
                   
                }
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex);
                await ShowErrorMessage(ex);
            }
            finally
            {
                ShowLoadingUI = false;

            }
        }

        /// <summary>
        /// Returns 0 on failed authorization or a non-OK status; after a caught exception it
        /// returns the response's Data if a response was received, otherwise 0.
        /// </summary>
        private async Task<int> SetReadAndGetBadge(String ByRowId)
        {
            this.ShowLoadingUI = true;
            DataResponse<int> DataResponse = null;
            try
            {
                DataResponse = await NewsServices.SetReadAndGetBadge(ByRowId);

                if (!await CheckAuthorization(DataResponse))
                {
                    return 0;
                }

                if (DataResponse.StatusCode != HttpStatusCode.OK)
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex);
                await ShowErrorMessage(ex);
            }
            finally
            {
                ShowLoadingUI = false;

            }

            return DataResponse == null ? 0 : DataResponse.Data;
        }

        private async Task SetFavorite(String ByRowId)
        {
            this.ShowLoadingUI = true;
            try
            {
                DataResponse<Boolean> DataResponse = await NewsServices.SetFavorite(ByRowId);

                if (await CheckAuthorization(DataResponse))
                {
                    bool IsFavorite = DataResponse.Data;

                    SvgImage_FavoriteIcon.Source = IsFavorite ? SvgImages.HeartFilled : SvgImages.Heart;
                    // The favorite list is reloaded with the tab's current search keyword so its
                    // filter is kept.
                    await _NewsTabContentView.ReloadFavoriteList(_NewsTabContentView.CurrentKeyword);

                }
            }
            catch (Exception ex)
            {
                Logs.LogOfExceptionAsync(ex);
                await ShowErrorMessage(ex);
            }
            finally
            {
                ShowLoadingUI = false;

            }
        }

        /// <summary>
        /// Handles taps on the title label; the label's binding context is the loaded
        /// NewsViewModel, whose VideoUrl is opened after confirmation.
        /// </summary>
        private async void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            StandardLabel View = sender as StandardLabel;

            NewsViewModel ViewModel = View.BindingContext as NewsViewModel;

            if (ViewModel == null || string.IsNullOrEmpty(ViewModel.VideoUrl))
            {
                await ShowMessage("無法播放這個影片，請稍後再試");
                return;
            }


            bool GotoNews = await DisplayAlert("溫馨提醒", "您即將離開晴川醫療小管家APP，確定要前往" + ((NewsType)ViewModel.Type).ToString() + "？", "我確定", "再考慮一下");

            if (GotoNews == false)
            {
                return;
            }

            await Xamarin.Essentials.Launcher.OpenAsync(ViewModel.VideoUrl);
        }
    }
}
