/*
 * Keeps a two-tab switcher (Instant and Trend) in step with user taps. A tap on either tab control
 * records that tab as active, refreshes which control shows as active, then raises the matching
 * public event so a parent page can swap its content. The view starts on Instant.
 */
using NorreDor.HealthStewardApp.Control;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// 回報頁 - 即時 / 趨勢分頁
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RecordPageTabsView : ContentView
    {
        public enum Tab
        {
            Instant,
            Trend,
        }

        public event EventHandler InstantTabTap;
        public event EventHandler TrendTabTap;
        
        /// <summary>
        /// Read only by SetStyle, so each assignment here is followed by a SetStyle call to keep
        /// the display in step.
        /// </summary>
        private Tab _ActiveTab;

        public RecordPageTabsView()
        {
            InitializeComponent();

            StackLayout_Instant.Tapped += StackLayout_Instant_Tapped;
            StackLayout_Trend.Tapped += StackLayout_Trend_Tapped;
            
            _ActiveTab = Tab.Instant;

            SetStyle();
        }

        private void StackLayout_Instant_Tapped(object sender, EventArgs e)
        {
            _ActiveTab = Tab.Instant;
            SetStyle();
            // Raised after SetStyle, so handlers see the new tab already marked active; the
            // original sender and args pass through unchanged.
            InstantTabTap?.Invoke(sender, e);
        }

        private void StackLayout_Trend_Tapped(object sender, EventArgs e)
        {
            _ActiveTab = Tab.Trend;
            SetStyle();
            TrendTabTap?.Invoke(sender, e);
        }

        /// <summary>
        /// Builds a recognizer that repeats the Instant tap handling, for attaching to some other
        /// element.
        /// </summary>
        private TapGestureRecognizer InstantTapGesture()
        {
            TapGestureRecognizer t = new TapGestureRecognizer();
            t.Tapped += new EventHandler((s, e) =>
            {
                _ActiveTab = Tab.Instant;
                SetStyle();
                InstantTabTap?.Invoke(s, e);
            });
            return t;
        }

        private TapGestureRecognizer TrendTapGesture()
        {
            TapGestureRecognizer t = new TapGestureRecognizer();
            t.Tapped += new EventHandler((s, e) =>
            {
                _ActiveTab = Tab.Trend;
                SetStyle();
                TrendTabTap?.Invoke(s, e);
            });
            return t;
        }

        private void SetStyle()
        {
            // Clearing both first leaves at most one tab active; a value matching neither case
            // leaves none active.
            StackLayout_Instant.Active = false;
            StackLayout_Trend.Active = false;

            switch (_ActiveTab)
            {
                case Tab.Instant:
                    StackLayout_Instant.Active = true;
                    break;
                case Tab.Trend:
                    StackLayout_Trend.Active = true;
                    break;
            }
        }
    }
}
