/*
 * Shows a contact card with a relationship, a member name, a phone number and a head icon, and
 * forwards its button press to listeners. Each of the five bindable properties uses the same
 * change callback. That callback calls RefreshInfo, which copies every current value into the
 * named child controls built by InitializeComponent. Callers set the properties, usually through
 * bindings, and subscribe to CallClicked to react when the call button is pressed.
 */
using FFImageLoading.Svg.Forms;
using NorreDor.HealthStewardApp.Control;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CallPhoneView : ContentView
    {
        /// <summary>
        /// Raised from the button handler, with this view as the sender and the button's own event
        /// args passed through.
        /// </summary>
        public event EventHandler CallClicked;

        /// <summary>
        /// Every bindable property here is one-way and defaults to null. They share
        /// OnBindablePropertyChanged, so setting any one of them redraws the whole card.
        /// </summary>
        public static readonly BindableProperty RelationshipProperty = BindableProperty.Create(
            "Relationship",
            typeof(string),
            typeof(CallPhoneView),
            default(string),
            BindingMode.OneWay,
            propertyChanged: OnBindablePropertyChanged);
        public string Relationship
        {
            set
            {
                SetValue(RelationshipProperty, value);
            }
            get
            {
                return (string)GetValue(RelationshipProperty);
            }
        }

        public static readonly BindableProperty TelPhoneProperty = BindableProperty.Create(
            "TelPhone",
            typeof(string),
            typeof(CallPhoneView),
            default(string),
            BindingMode.OneWay,
            propertyChanged: OnBindablePropertyChanged);
        public string TelPhone
        {
            set
            {
                SetValue(TelPhoneProperty, value);
            }
            get
            {
                return (string)GetValue(TelPhoneProperty);
            }
        }

        public static readonly BindableProperty MemberNameProperty = BindableProperty.Create(
            "MemberName",
            typeof(string),
            typeof(CallPhoneView),
            default(string),
            BindingMode.OneWay,
            propertyChanged: OnBindablePropertyChanged);
        public string MemberName
        {
            set
            {
                SetValue(MemberNameProperty, value);
            }
            get
            {
                return (string)GetValue(MemberNameProperty);
            }
        }

        public static readonly BindableProperty HeadImageProperty = BindableProperty.Create(
            "SvgHeadImage",
            typeof(SvgImageSource),
            typeof(CallPhoneView),
            default(SvgImageSource),
            BindingMode.OneWay,
            propertyChanged: OnBindablePropertyChanged);
        public SvgImageSource SvgHeadImage
        {
            set
            {
                SetValue(HeadImageProperty, value);
            }
            get
            {
                return (SvgImageSource)GetValue(HeadImageProperty);
            }
        }

        public static readonly BindableProperty EndImageProperty = BindableProperty.Create(
            "SvgEndImage",
            typeof(SvgImageSource),
            typeof(CallPhoneView),
            default(SvgImageSource),
            BindingMode.OneWay,
            propertyChanged: OnBindablePropertyChanged);
        public SvgImageSource SvgEndImage
        {
            set
            {
                SetValue(EndImageProperty, value);
            }
            get
            {
                return (SvgImageSource)GetValue(EndImageProperty);
            }
        }

        /// <summary>
        /// InitializeComponent creates Label_Relationship, Label_MemberName, Label_TelPhone and
        /// SvgImage_HeadImage, which RefreshInfo writes to.
        /// </summary>
        public CallPhoneView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The old and new values are ignored. The instance is taken from bindable and redrawn in
        /// full from its current property values.
        /// </summary>
        static void OnBindablePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as CallPhoneView).RefreshInfo();
        }

        /// <summary>
        /// A public method, so callers can also redraw the card directly. A null string property
        /// leaves its label text null.
        /// </summary>
        public void RefreshInfo()
        {
            Label_Relationship.Text = Relationship;
            Label_MemberName.Text = MemberName;
            Label_TelPhone.Text = TelPhone;
            
            // With no head image set, the shared phone icon is shown at a height scaled from 32. A
            // later non-null image replaces only the Source, so that height request stays in
            // place.
            if (SvgHeadImage == null)
            {
                SvgImage_HeadImage.Source = SvgImages.Phone;
                SvgImage_HeadImage.HeightRequest = Globals.GetScaleLengthSize(32);
            }
            else
            {
                SvgImage_HeadImage.Source = SvgHeadImage;
            }
        }

        /// <summary>
        /// The null-conditional call means a click with no subscribers does nothing.
        /// </summary>
        private void StandardRaisedButton_Clicked(object sender, EventArgs e)
        {
            CallClicked?.Invoke(this, e);
        }
    }
}
