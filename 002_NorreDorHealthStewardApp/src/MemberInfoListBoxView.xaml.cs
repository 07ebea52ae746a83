/*
 * Shows one member in a list row. Each bindable property's change handler writes its new value
 * straight into a label or the image, so a value only reaches the view when it changes.
 * HospitalName and OrganizationName both call ShowOrganization, which rebuilds their shared line
 * from both current values.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// One member in a staff list: picture, name, age, masked id number, and where the member is
    /// cared for (the hospital, then the organization).
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MemberInfoListBoxView : ContentView
    {
        public static readonly BindableProperty FullNameProperty = BindableProperty.Create(
            nameof(FullName), typeof(string), typeof(MemberInfoListBoxView), null,
            propertyChanged: (sender, oldValue, newValue) => ((MemberInfoListBoxView)sender).Label_FullName.Text = (string)newValue);

        /// <summary>
        /// Age defaults to 0 and the handler runs only on a change, so an age of 0 never writes the
        /// label; 83 shows as 83歲.
        /// </summary>
        public static readonly BindableProperty AgeProperty = BindableProperty.Create(
            nameof(Age), typeof(int), typeof(MemberInfoListBoxView), 0,
            propertyChanged: (sender, oldValue, newValue) => ((MemberInfoListBoxView)sender).Label_Age.Text = $"{newValue}歲");

        public static readonly BindableProperty HospitalNameProperty = BindableProperty.Create(
            nameof(HospitalName), typeof(string), typeof(MemberInfoListBoxView), null,
            propertyChanged: (sender, oldValue, newValue) => ((MemberInfoListBoxView)sender).ShowOrganization());

        public static readonly BindableProperty IdNoMaskProperty = BindableProperty.Create(
            nameof(IdNoMask), typeof(string), typeof(MemberInfoListBoxView), null,
            propertyChanged: (sender, oldValue, newValue) => ((MemberInfoListBoxView)sender).Label_IdNoMask.Text = (string)newValue);

        public static readonly BindableProperty OrganizationNameProperty = BindableProperty.Create(
            nameof(OrganizationName), typeof(string), typeof(MemberInfoListBoxView), null,
            propertyChanged: (sender, oldValue, newValue) => ((MemberInfoListBoxView)sender).ShowOrganization());

        /// <summary>
        /// Setting null after a picture clears the image, because the default picture comes only
        /// from the constructor.
        /// </summary>
        public static readonly BindableProperty SvgHeadImageProperty = BindableProperty.Create(
            nameof(SvgHeadImage), typeof(ImageSource), typeof(MemberInfoListBoxView), null,
            propertyChanged: (sender, oldValue, newValue) => ((MemberInfoListBoxView)sender).SvgImage_HeadImage.Source = (ImageSource)newValue);

        public string FullName
        {
            get { return (string)GetValue(FullNameProperty); }
            set { SetValue(FullNameProperty, value); }
        }

        public int Age
        {
            get { return (int)GetValue(AgeProperty); }
            set { SetValue(AgeProperty, value); }
        }

        public string HospitalName
        {
            get { return (string)GetValue(HospitalNameProperty); }
            set { SetValue(HospitalNameProperty, value); }
        }

        public string IdNoMask
        {
            get { return (string)GetValue(IdNoMaskProperty); }
            set { SetValue(IdNoMaskProperty, value); }
        }

        public string OrganizationName
        {
            get { return (string)GetValue(OrganizationNameProperty); }
            set { SetValue(OrganizationNameProperty, value); }
        }

        public ImageSource SvgHeadImage
        {
            get { return (ImageSource)GetValue(SvgHeadImageProperty); }
            set { SetValue(SvgHeadImageProperty, value); }
        }

        public MemberInfoListBoxView()
        {
            InitializeComponent();

            // Set here because the property's handler does not run for its default null.
            SvgImage_HeadImage.Source = SvgImages.Member;
        }

        private void ShowOrganization()
        {
            // string.Join reads a null as empty, and Trim drops the spare space. Hospital A with
            // no organization gives A; both null give an empty line.
            Label_Organization.Text = string.Join(" ", HospitalName, OrganizationName).Trim();
        }
    }
}
