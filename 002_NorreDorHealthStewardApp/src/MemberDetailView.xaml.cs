using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// A member's record as a staff page shows it: the member (the BindingContext, a
    /// MemberReponseViewModel) on top, what the page tells about the member (MainContent) below.
    /// ParentPage is the page that holds the view, for its messages and navigation. The records
    /// draw their own evaluation button in MainContent and handle it there, so nothing raises
    /// EvaluationButtonClicked; a record's XAML may still name its handler.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MemberDetailView : ContentView
    {
        public event EventHandler EvaluationButtonClicked;

        public Page ParentPage { get; set; }

        public View MainContent
        {
            get { return this.ContentView_MainContent.Content; }
            set { this.ContentView_MainContent.Content = value; }
        }

        public MemberDetailView()
        {
            InitializeComponent();
        }
    }
}
