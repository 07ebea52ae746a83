/*
 * Header view for a main-board card that shows a title, an icon and a unit label. Title and
 * SvgIcon are bindable properties whose change callbacks copy each new value into child controls
 * declared in the XAML. Unit reads and writes its label directly. The constructor runs
 * InitializeComponent first so those child controls exist, then applies typography sizes and a
 * colour.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainBoardTitleView : ContentView
    {
        /// <summary>
        /// Binds two-way by default. The callback runs only when the value changes, so the empty
        /// default never reaches the label, which keeps its initial text until Title is first set.
        /// </summary>
        public static readonly BindableProperty TitleProperty = BindableProperty.Create(
                                                                propertyName: "Title",
                                                                returnType: typeof(String),
                                                                declaringType: typeof(MainBoardTitleView),
                                                                defaultValue: string.Empty,
                                                                defaultBindingMode: BindingMode.TwoWay,
          propertyChanged: (sender, oldValue, newValue) =>
          {
              (sender as MainBoardTitleView).StandardLabel_Title.Text = (string)newValue;
          }
                                                                );

        public string Title
        {
            get
            {
                return (string)GetValue(TitleProperty);
            }
            set
            {
                SetValue(TitleProperty, value);
            }
        }

        /// <summary>
        /// Registered under the name SvgIcon, not ImageSource, so XAML and bindings address it as
        /// SvgIcon. The callback forwards each new source to the cached image control.
        /// </summary>
        public static readonly BindableProperty ImageSourceProperty = BindableProperty.Create(
                                                              propertyName: "SvgIcon",
                                                              returnType: typeof(ImageSource),
                                                              declaringType: typeof(MainBoardTitleView),
                                                              defaultValue: default(ImageSource),
                                                              defaultBindingMode: BindingMode.TwoWay,
        propertyChanged: (sender, oldValue, newValue) =>
        {
            (sender as MainBoardTitleView).SvgCachedImage.Source = (ImageSource)newValue;
        }
                                                              );

        /// <summary>
        /// This second field refers to the same BindableProperty instance, so both names read and
        /// write one stored value.
        /// </summary>
        public static readonly BindableProperty SvgIconProperty = ImageSourceProperty;

        public ImageSource SvgIcon
        {
            get
            {
                return (ImageSource)GetValue(ImageSourceProperty);
            }
            set
            {
                SetValue(ImageSourceProperty, value);
            }
        }

        /// <summary>
        /// Passes straight through to the unit label. It has no BindableProperty, so a binding
        /// cannot set it and it raises no change notification.
        /// </summary>
        public string Unit
        {
            get
            {
                return StandardLabel_Unit.Text;
            }
            set
            {
                StandardLabel_Unit.Text = value;
            }
        }

        public MainBoardTitleView()
        {
            InitializeComponent();

            // These values override any font size or colour given in the XAML, because they are
            // set after InitializeComponent.
            StandardLabel_Title.FontSize = DralaTix.MaterialDesign.Typography.MaterialTypography.Title.Size;
            StandardLabel_Unit.FontSize = DralaTix.MaterialDesign.Typography.MaterialTypography.Subhead.Size;
            StandardLabel_Unit.TextColor = ColorPicker.BlackLight;
        }
    }
}
