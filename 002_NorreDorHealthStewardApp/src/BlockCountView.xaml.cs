/*
 * A tile control that shows an SVG image, a title, a count and a unit inside a frame, and reports
 * taps. Each bindable property has a change callback that copies the new value into a named
 * element from the XAML. Title and image changes both go through RefreshInfo, which rewrites the
 * title label and the image together. Unit and count changes set their labels directly. A tap on
 * the view goes to ActionTapped subscribers if there are any, and otherwise to the virtual
 * OnActionTapped.
 */
using NorreDor.HealthSteward;
using FFImageLoading.Svg.Forms;
using System;
using DralaTix.MaterialDesign.Typography;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BlockCountView : ContentView
    {
        #region - 兼容性支持 -
        /// <summary>
        /// Static, so it is shared by every instance: the typography trace in Initialize is written
        /// at most once for the type, not once per tile.
        /// </summary>
        private static bool _Loggered = false;
        #endregion

        #region - 成員變數:　共用　-
        /// <summary>
        /// Until a value is set, the tile shows SvgImages.Error. A change runs RefreshInfo, which
        /// also rewrites the title label.
        /// </summary>
        public static readonly BindableProperty SvgImageProperty = BindableProperty.Create(nameof(SvgImage), typeof(SvgImageSource), typeof(BlockCountView), defaultValue: SvgImages.Error, defaultBindingMode: BindingMode.OneWay, propertyChanged: OnBindablePropertyChanged);

        public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(BlockCountView), defaultValue: default(string), defaultBindingMode: BindingMode.TwoWay, propertyChanged: OnTitleChanged);

        public static readonly BindableProperty DataCountProperty = BindableProperty.Create(
            nameof(DataCount), typeof(string), typeof(BlockCountView), defaultValue: default(string), defaultBindingMode: BindingMode.TwoWay, propertyChanged: OnDataCountChanged);

        public static readonly BindableProperty UnitProperty = BindableProperty.Create(
            nameof(Unit), typeof(string), typeof(BlockCountView), defaultValue: default(string), defaultBindingMode: BindingMode.TwoWay, propertyChanged: OnUnitChanged);

        /// <summary>
        /// Once any handler is attached, OnActionTapped is no longer called on tap.
        /// </summary>
        public event EventHandler ActionTapped;
        #endregion

        #region - 成員函式:　共用　-
        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public string Unit
        {
            get { return (string)GetValue(UnitProperty); }
            set { SetValue(UnitProperty, value); }
        }

        public string DataCount
        {
            get { return (string)GetValue(DataCountProperty); }
            set { SetValue(DataCountProperty, value); }
        }

        public SvgImageSource SvgImage
        {
            get { return (SvgImageSource)GetValue(SvgImageProperty); }
            set { SetValue(SvgImageProperty, value); }
        }

        /// <summary>
        /// Not bindable: it reads and writes the Frame element's border colour directly and has no
        /// change callback.
        /// </summary>
        public Color BorderColor
        {
            set { Frame.BorderColor = value; }
            get { return Frame.BorderColor; }
        }

        public BlockCountView()
        {
            // Must come before Initialize, because Initialize reads Label_Title.FontSize from the
            // loaded XAML.
            InitializeComponent();
            Initialize();
        }

        private void Initialize()
        {
            TapGestureRecognizer tgr = new TapGestureRecognizer();
            tgr.Tapped += TapGestureRecognizerAction_Tapped;
            // The recognizer is attached to the whole view, so a tap anywhere on the tile counts.
            GestureRecognizers.Add(tgr);
            #region - 兼容性支持 -
            if (DralaTix.Environments.Display != null)
            {
                // The flag is set only inside the Display check, so if early instances run without
                // Display, a later instance can still write the trace.
                if (_Loggered == false)
                {
                    _Loggered = true;
                    MaterialTypography materialTypography = MaterialTypography.Caption;
                    double density = DralaTix.Environments.Display.Density;
                    Logs.LogOfTraceAsync(nameof(BlockCountView), nameof(Initialize), nameof(MaterialTypography), new
                    {
                        BaseSize = materialTypography.BaseSize,
                        Size = materialTypography.Size,
                        Density = density,
                        LabelFontSize = Label_Title.FontSize,
                    });
                }
            }
            #endregion
        }

        private void TapGestureRecognizerAction_Tapped(object sender, EventArgs e)
        {
            // Subscribers and the override are alternatives; both never run for the same tap.
            if (ActionTapped != null)
            {
                ActionTapped(sender, e);
            }
            else
            {
                OnActionTapped();
            }
        }

        /// <summary>
        /// Subclasses can override this to handle taps when no ActionTapped handler is attached.
        /// </summary>
        protected virtual void OnActionTapped()
        {
            // Empty
        }

        private static void OnTitleChanged(BindableObject ByBindable, object ByOldValue, object ByNewValue)
        {
            BlockCountView View = ByBindable as BlockCountView;

            View.RefreshInfo();
        }

        private static void OnUnitChanged(BindableObject ByBindable, object ByOldValue, object ByNewValue)
        {
            if (ByBindable is BlockCountView == false)
            {
                return;
            }
            BlockCountView View = ByBindable as BlockCountView;

            // Written straight to the label, so the new unit shows without calling RefreshInfo.
            View.Label_Unit.Text = (string)ByNewValue;
        }

        private static void OnDataCountChanged(BindableObject ByBindable, object ByOldValue, object ByNewValue)
        {
            if (ByBindable is BlockCountView == false)
            {
                return;
            }
            BlockCountView View = ByBindable as BlockCountView;

            View.Label_DataCount.Text = (string)ByNewValue;
        }

        private static void OnBindablePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            BlockCountView View = bindable as BlockCountView;
            View.RefreshInfo();
        }

        /// <summary>
        /// Resyncs both elements from the current property values. For example, setting Title to
        /// "Steps" makes Label_Title show "Steps" and reassigns BlockImage.Source to the current
        /// SvgImage.
        /// </summary>
        public void RefreshInfo()
        {
            Label_Title.Text = this.Title;

            BlockImage.Source = this.SvgImage;
        }
        #endregion
    }
}
