using Xamarin.Forms;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// The navigation page that holds the app's pages: App's main page and the modal pages that
    /// push pages of their own.
    /// </summary>
    public class ExtendNavigationPage : NavigationPage
    {
        public ExtendNavigationPage(Page ByRoot) : base(ByRoot)
        {
        }
    }
}
