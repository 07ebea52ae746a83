/*
 * A tappable view that shows a text label above a bottom bar whose color marks an active state.
 * The bindable properties copy each new value straight into the XAML-defined StandardLabel and
 * BoxView through their change callbacks. Callbacks run only when a value actually changes, so
 * defaults never reach the children and the constructor colors the bar itself. Taps on the view,
 * the label or the bar all pass through one recognizer and are raised again as this view's Tapped
 * event.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp.Control
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BorderBottomView : ContentView
    {
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create("Text", typeof(string), typeof(BorderBottomView), string.Empty, BindingMode.TwoWay, propertyChanged: (sender, oldvalue, newvalue) =>
            {
                BorderBottomView borderBottomView = (BorderBottomView)sender;
                // A null value clears the label through the null-conditional call instead of
                // throwing.
                borderBottomView.StandardLabel.Text = newvalue?.ToString();
            });

        public static readonly BindableProperty ActiveProperty =
            BindableProperty.Create("Active", typeof(bool), typeof(BorderBottomView), false, BindingMode.TwoWay, propertyChanged: (sender, oldvalue, newvalue) =>
            {
                BorderBottomView borderBottomView = (BorderBottomView)sender;
                bool currentActive = (bool)newvalue;
                // True paints the bar orange and false restores the gray inactive color, so
                // toggling Active is the only way the bar's color changes after construction.
                borderBottomView.BoxView.BackgroundColor = currentActive ? Color.Orange : DefaultBackgroudnColor;
            });

        public static readonly BindableProperty HorizontalTextAlignmentProperty =
            BindableProperty.Create("HorizontalTextAlignment", typeof(TextAlignment), typeof(BorderBottomView), TextAlignment.Center, BindingMode.TwoWay, propertyChanged: (sender, oldvalue, newvalue) =>
            {
                BorderBottomView borderBottomView = (BorderBottomView)sender;
                TextAlignment horizontalTextAlignment = (TextAlignment)newvalue;
                borderBottomView.StandardLabel.HorizontalTextAlignment = horizontalTextAlignment;
            });

        public static readonly BindableProperty VerticalTextAlignmentProperty =
            BindableProperty.Create("VerticalTextAlignment", typeof(TextAlignment), typeof(BorderBottomView), TextAlignment.Center, BindingMode.TwoWay, propertyChanged: (sender, oldvalue, newvalue) =>
            {
                BorderBottomView borderBottomView = (BorderBottomView)sender;
                TextAlignment verticalTextAlignment = (TextAlignment)newvalue;
                borderBottomView.StandardLabel.VerticalTextAlignment = verticalTextAlignment;
            });

        /// <summary>
        /// The 16.0 default lives only on this property; the label keeps its XAML size until
        /// FontSize is set to a different value.
        /// </summary>
        public static readonly BindableProperty FontSizeProperty =
            BindableProperty.Create("FontSize", typeof(double), typeof(BorderBottomView), 16.0, BindingMode.TwoWay, propertyChanged: (sender, oldvalue, newvalue) =>
            {
                BorderBottomView borderBottomView = (BorderBottomView)sender;
                var fotSize = (double)newvalue;
                borderBottomView.StandardLabel.FontSize = fotSize;
            });

        /// <summary>
        /// Read from ColorPicker on every access, so the constructor and the Active callback always
        /// agree on the inactive color.
        /// </summary>
        private static Color DefaultBackgroudnColor { get { return ColorPicker.GrayDark; } }

        public event EventHandler Tapped;

        /// <summary>
        /// These wrappers go through SetValue so that bindings and the change callbacks see
        /// assignments made from code.
        /// </summary>
        public string Text
        {
            set { SetValue(TextProperty, value); }
            get { return (string)GetValue(TextProperty); }
        }

        public bool Active
        {
            set { SetValue(ActiveProperty, value); }
            get { return (bool)GetValue(ActiveProperty); }
        }

        public TextAlignment HorizontalTextAlignment
        {
            set { SetValue(HorizontalTextAlignmentProperty, value); }
            get { return (TextAlignment)GetValue(HorizontalTextAlignmentProperty); }
        }

        public TextAlignment VerticalTextAlignment
        {
            set { SetValue(VerticalTextAlignmentProperty, value); }
            get { return (TextAlignment)GetValue(VerticalTextAlignmentProperty); }
        }

        public double FontSize
        {
            set { SetValue(FontSizeProperty, value); }
            get { return (double)GetValue(FontSizeProperty); }
        }

        public BorderBottomView()
        {
            InitializeComponent();

            // Active starts false and that default fires no callback, so without this line the bar
            // would keep whatever color the XAML gives it.
            BoxView.BackgroundColor = DefaultBackgroudnColor;

            // One recognizer instance is shared by the view and both children, so a single handler
            // serves a tap on any of them.
            var tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.Tapped += GestureRecognizer_Tapped;
            this.GestureRecognizers.Add(tapGestureRecognizer);
            this.StandardLabel.GestureRecognizers.Add(tapGestureRecognizer);
            this.BoxView.GestureRecognizers.Add(tapGestureRecognizer);
        }

        private void GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            // Raised with this view as sender and empty args, so subscribers cannot tell which
            // element was tapped.
            if (Tapped != null)
                this.Tapped(this, EventArgs.Empty);
        }
    }
}
