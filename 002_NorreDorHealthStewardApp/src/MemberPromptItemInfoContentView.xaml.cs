/*
 * Shows one member's picture, name, age and organization through four bindable properties whose
 * change callbacks write straight into the named XAML elements, while MainContent places whatever
 * view the caller supplies on the right. A callback runs only when a value actually changes, so a
 * property left at its default leaves the XAML's own content in place.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// A card of one member in a prompt list: the member's picture, name, age and organization on
    /// the left, and what the list tells about the member (MainContent) on the right.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MemberPromptItemInfoContentView : ContentView
    {
        public static readonly BindableProperty MemberNameProperty = BindableProperty.Create(
            nameof(MemberName), typeof(string), typeof(MemberPromptItemInfoContentView), null,
            propertyChanged: (sender, oldValue, newValue) => ((MemberPromptItemInfoContentView)sender).Label_MemberName.Text = (string)newValue);

        /// <summary>
        /// The label gets the number followed by 歲, so Age 35 shows as 35歲; because the default is
        /// 0, setting 0 fires no change and the label keeps its XAML text.
        /// </summary>
        public static readonly BindableProperty AgeProperty = BindableProperty.Create(
            nameof(Age), typeof(int), typeof(MemberPromptItemInfoContentView), 0,
            propertyChanged: (sender, oldValue, newValue) => ((MemberPromptItemInfoContentView)sender).Label_Age.Text = $"{newValue}歲");

        /// <summary>
        /// A null source reaching this callback clears the default picture set in the constructor.
        /// </summary>
        public static readonly BindableProperty HeadImageProperty = BindableProperty.Create(
            nameof(HeadImage), typeof(ImageSource), typeof(MemberPromptItemInfoContentView), null,
            propertyChanged: (sender, oldValue, newValue) => ((MemberPromptItemInfoContentView)sender).SvgImage_HeadImage.Source = (ImageSource)newValue);

        public static readonly BindableProperty OrganizationNameProperty = BindableProperty.Create(
            nameof(OrganizationName), typeof(string), typeof(MemberPromptItemInfoContentView), null,
            propertyChanged: (sender, oldValue, newValue) => ((MemberPromptItemInfoContentView)sender).Label_OrganizationName.Text = (string)newValue);

        public string MemberName
        {
            get { return (string)GetValue(MemberNameProperty); }
            set { SetValue(MemberNameProperty, value); }
        }

        public int Age
        {
            get { return (int)GetValue(AgeProperty); }
            set { SetValue(AgeProperty, value); }
        }

        public ImageSource HeadImage
        {
            get { return (ImageSource)GetValue(HeadImageProperty); }
            set { SetValue(HeadImageProperty, value); }
        }

        public string OrganizationName
        {
            get { return (string)GetValue(OrganizationNameProperty); }
            set { SetValue(OrganizationNameProperty, value); }
        }

        /// <summary>
        /// Not a bindable property: it reads and writes the inner ContentView's content directly,
        /// so it can be assigned but not bound.
        /// </summary>
        public View MainContent
        {
            get { return this.ContentView_MainContent.Content; }
            set { this.ContentView_MainContent.Content = value; }
        }

        public MemberPromptItemInfoContentView()
        {
            InitializeComponent();

            // This default picture shows until HeadImage changes, after which the property
            // callback replaces it.
            SvgImage_HeadImage.Source = SvgImages.Member;
        }
    }
}
