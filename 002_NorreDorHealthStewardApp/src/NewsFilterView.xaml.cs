using System;
using System.Net;
using System.Threading.Tasks;
using NorreDor.HealthSteward;
using NorreDor.HealthStewardApp.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// The news tab's filter (the home page's FilterView while the news tab shows): a keyword, or a
    /// hot tag tapped, filters the tab's list; clearing shows it all again.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NewsFilterView : ContentView
    {
        private readonly HomePage _HomePage;
        private readonly NewsTabContentView _NewsTabContentView;
        private bool _TagsLoaded;

        public NewsFilterView(HomePage ByPage, NewsTabContentView ByNewsTabContentView)
        {
            InitializeComponent();
            _HomePage = ByPage;
            _NewsTabContentView = ByNewsTabContentView;
        }

        /// <summary>
        /// The hot tags are loaded once, when the view first goes on the page.
        /// </summary>
        protected override async void OnParentSet()
        {
            base.OnParentSet();
            if (Parent == null || _TagsLoaded)
                return;
            _TagsLoaded = true;
            await LoadTags();
        }

        private async Task LoadTags()
        {
            try
            {
                var DataResponse = await NewsServices.GetHotTags();
                if (!await _HomePage.CheckAuthorization(DataResponse) || DataResponse.StatusCode != HttpStatusCode.OK || DataResponse.Data == null)
                    return;
                foreach (string Text in DataResponse.Data)
                {
                    var Tag = new NewsFilterTag(Text);
                    var Tap = new TapGestureRecognizer();
                    Tap.Tapped += async (sender, e) => await Search(((NewsFilterTag)sender).Text);
                    Tag.GestureRecognizers.Add(Tap);
                    FlexLayout_Tags.Children.Add(Tag);
                }
            }
            catch (Exception exception)
            {
                Logs.LogOfExceptionAsync(exception);
            }
        }

        private async void OnSearchClicked(object sender, EventArgs e)
        {
            await Search(Entry_Keyword.Text?.Trim());
        }

        private async void OnClearClicked(object sender, EventArgs e)
        {
            await Search(string.Empty);
        }

        /// <summary>
        /// The keyword becomes the tab's, the filter closes and the tab reloads with it.
        /// </summary>
        private async Task Search(string ByKeyword)
        {
            Entry_Keyword.Text = ByKeyword;
            _NewsTabContentView.CurrentKeyword = ByKeyword;
            _HomePage.ApplyFilter = !string.IsNullOrEmpty(ByKeyword);
            _HomePage.ShowFilterView = false;
            await _NewsTabContentView.ReloadData(ByKeyword);
        }
    }
}
