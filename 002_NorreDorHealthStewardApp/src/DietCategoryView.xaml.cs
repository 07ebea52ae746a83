/*
 * Frame that shows one diet category: DisplayName reads and writes the XAML label's text directly,
 * while RowId is only stored for callers to read back.
 */
using NorreDor.HealthStewardApp.Control;
using DralaTix.XamarinApp;
using DralaTix.XamarinApp.Xaml;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp {
    [XamlCompilation (XamlCompilationOptions.Compile)]
    public partial class DietCategoryView : StandardFrame {
        public string RowId { set; get; }

        public string DisplayName {
            get { return StandardLabel_Name.Text; }
            set { StandardLabel_Name.Text = value; }
        }

        public DietCategoryView () {
            InitializeComponent ();
        }
    }
}
