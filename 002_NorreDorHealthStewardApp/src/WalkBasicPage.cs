using Xamarin.Forms;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// The page the walk record stands on (WalkPage, and MemberWalkPage for another member's walk):
    /// a StandardPage whose content is its DataContent.
    /// </summary>
    [ContentProperty(nameof(DataContent))]
    public class WalkBasicPage : StandardPage
    {
        public View DataContent
        {
            get { return this.MainContent; }
            set { this.MainContent = value; }
        }
    }
}
