/*
 * Home-board tile with a search icon and title whose tap pushes a government resource page onto
 * the home page's navigation stack.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SeekResourcesMainBoardBlockView : HelpingSourceView
    {
        public SeekResourcesMainBoardBlockView()
        {
            InitializeComponent();
            SvgImageSource = SvgImages.SearchResourceColored;
            Title = "找資源";
        }

        protected override async void OnTapped()
        {
            // A new page is created per tap, so repeated taps push separate instances.
            await HomePage.Navigation.PushAsync(new GovermentResourcePage());
        }
    }
}
