using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// A news card: the picture, the title and the publish date of its NewsItemViewModel (the
    /// BindingContext). The list and the content page's next/previous item tap it.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NewsItemView : Control.StandardFrame
    {
        public NewsItemView()
        {
            InitializeComponent();
        }
    }
}
