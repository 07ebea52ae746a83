/*
 * Shows a member's card and hides each text line whose value is empty. The six string properties
 * share one factory, Create, whose change handler reruns ShowTexts, so any change redraws every
 * line from the current values. The head image has its own property, which falls back to
 * SvgImages.Member when set to null.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// A member's card: head image, name, sex and age, ID number, organisation and start day, each
    /// line shown only when its value is set. The pages bind the values from their member view
    /// model (the box's BindingContext).
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MemberInfoBoxView : Control.StandardFrame
    {
        public static readonly BindableProperty FullNameProperty = Create(nameof(FullName));
        public static readonly BindableProperty SexProperty = Create(nameof(Sex));
        public static readonly BindableProperty AgeProperty = Create(nameof(Age));
        public static readonly BindableProperty IdNoProperty = Create(nameof(IdNo));
        public static readonly BindableProperty OrganizationNameProperty = Create(nameof(OrganizationName));
        public static readonly BindableProperty StartDayProperty = Create(nameof(StartDay));
        /// <summary>
        /// A null image puts back the default picture rather than leaving the head empty.
        /// </summary>
        public static readonly BindableProperty SvgHeadImageProperty = BindableProperty.Create(nameof(SvgHeadImage), typeof(ImageSource), typeof(MemberInfoBoxView), null,
            propertyChanged: (bindable, oldValue, newValue) => ((MemberInfoBoxView)bindable).Image_Head.Source = (ImageSource)newValue ?? SvgImages.Member);

        public string FullName { get => (string)GetValue(FullNameProperty); set => SetValue(FullNameProperty, value); }
        public string Sex { get => (string)GetValue(SexProperty); set => SetValue(SexProperty, value); }
        public string Age { get => (string)GetValue(AgeProperty); set => SetValue(AgeProperty, value); }
        public string IdNo { get => (string)GetValue(IdNoProperty); set => SetValue(IdNoProperty, value); }
        public string OrganizationName { get => (string)GetValue(OrganizationNameProperty); set => SetValue(OrganizationNameProperty, value); }
        public string StartDay { get => (string)GetValue(StartDayProperty); set => SetValue(StartDayProperty, value); }
        public ImageSource SvgHeadImage { get => (ImageSource)GetValue(SvgHeadImageProperty); set => SetValue(SvgHeadImageProperty, value); }

        public MemberInfoBoxView()
        {
            InitializeComponent();
            // Change handlers do not run for a default value, so the default picture and the
            // hidden lines are set here.
            Image_Head.Source = SvgImages.Member;
            ShowTexts();
        }

        private static BindableProperty Create(string ByName)
        {
            return BindableProperty.Create(ByName, typeof(string), typeof(MemberInfoBoxView), null,
                propertyChanged: (bindable, oldValue, newValue) => ((MemberInfoBoxView)bindable).ShowTexts());
        }

        private void ShowTexts()
        {
            ShowText(StandardLabel_FullName, FullName);
            // Sex and age share a line. 男 and 70 give 男 70 歲; no age gives the sex alone; no sex
            // with age 70 gives 70 歲 after the trim.
            ShowText(StandardLabel_SexAge, string.IsNullOrEmpty(Age) ? Sex : (Sex + " " + Age + " 歲").Trim());
            ShowText(StandardLabel_IdNo, IdNo);
            ShowText(StandardLabel_OrganizationName, OrganizationName);
            // The start day gets the 收案日 prefix only when it is set; otherwise the line is hidden.
            ShowText(StandardLabel_StartDay, string.IsNullOrEmpty(StartDay) ? null : "收案日 " + StartDay);
        }

        private static void ShowText(Label ByLabel, string ByText)
        {
            ByLabel.Text = ByText;
            // Visibility follows the text, so a line with an unset value is hidden.
            ByLabel.IsVisible = !string.IsNullOrEmpty(ByText);
        }
    }
}
