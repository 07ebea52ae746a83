/*
 * Builds a main-board block whose Title and SvgImageSource are bindable properties. Each new value
 * is forwarded into the MainBoardTitleView child. The static constructor registers both properties
 * before any instance exists. Their property-changed callbacks push values into the title view, so
 * it updates whether the value is set in code or through a binding.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using FFImageLoading.Svg.Forms;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HelpingSourceView : NorreDor.HealthStewardApp.MainBoardBlockView
    {
        public static readonly BindableProperty TitleProperty;
        
        public static readonly BindableProperty SvgImageSourceProperty;
        public string Title
        {
            get
            {
                return ((string)(this.GetValue(HelpingSourceView.TitleProperty)));
            }
            set
            {
                this.SetValue(HelpingSourceView.TitleProperty, value);
            }
        }
        public ImageSource SvgImageSource
        {
            get
            {
                return ((ImageSource)(this.GetValue(HelpingSourceView.SvgImageSourceProperty)));
            }
            set
            {
                this.SetValue(HelpingSourceView.SvgImageSourceProperty, value);
            }
        }

        static HelpingSourceView()
        {
            // The default is string.Empty, and the callback runs only when the value changes, so
            // the title view is first touched when a different title is assigned.
            TitleProperty = BindableProperty.Create("Title", typeof(string), typeof(HelpingSourceView), string.Empty, BindingMode.TwoWay, null, (sender, oldValue, newValue) => { (sender as HelpingSourceView).MainBoardTitleView.Title = (string)newValue; });
            SvgImageSourceProperty = BindableProperty.Create("SvgImageSource", typeof(FFImageLoading.Svg.Forms.SvgImageSource), typeof(HelpingSourceView), null, BindingMode.TwoWay, null, (sender, oldValue, newValue) => { (sender as HelpingSourceView).MainBoardTitleView.SvgIcon = (FFImageLoading.Svg.Forms.SvgImageSource)newValue; });
        }

        /// <summary>
        /// The XAML tree, including MainBoardTitleView, is created here, and the property callbacks
        /// depend on it.
        /// </summary>
        public HelpingSourceView()
        {
            InitializeComponent();
        }
    }
}
