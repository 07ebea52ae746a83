/*
 * Builds a page shell that stacks a three-row grid (header, body, footer) under a full-page
 * overlay, both inside one absolute layout. Callers fill the slots through the four View
 * properties, which only swap the Content of fixed ContentView wrappers. ShowHeader and ShowFooter
 * add or remove those wrappers from the grid and re-span the body so it fills the rows left free.
 * Whether a wrapper is a grid child is the only record of its visibility, so each toggle reads the
 * other's getter to pick the body's span.
 */
using System;
using SlideOverKit;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
namespace NorreDor.HealthStewardApp
{
    public class PageBase : MenuContainerPage
    {
        #region Private Declaration
        private ContentView _BodyView;
        private ContentView _HeaderView;
        private ContentView _FooterView;
        private Grid _GridLayout;
        private AbsoluteLayout _AbsoluteLayout;
        private ContentView _RootView;
        /// <summary>
        /// Kept so FooterHeight can resize the third grid row after construction.
        /// </summary>
        private RowDefinition _FooterRowDefinition;
        #endregion

        #region Public Properties        
        /// <summary>
        /// The overlay covers the whole page above the grid because it is added to the absolute
        /// layout after the grid.
        /// </summary>
        public View RootView
        {
            get { return this._RootView.Content; }
            set { this._RootView.Content = value; }
        }

        public View HeaderView
        {
            get { return this._HeaderView.Content; }
            set { this._HeaderView.Content = value; }
        }

        public View BodyView
        {
            get { return this._BodyView.Content; }
            set { this._BodyView.Content = value; }
        }

        public View FooterView
        {
            get { return this._FooterView.Content; }
            set { this._FooterView.Content = value; }
        }

        /// <summary>
        /// No separate flag is kept: the header counts as shown when its wrapper is a grid child,
        /// and setting the current value changes nothing.
        /// </summary>
        public bool ShowHeader
        {
            get { return this._GridLayout.Children.Contains(this._HeaderView); }
            set
            {
                bool TinShowHeader = this._GridLayout.Children.Contains(this._HeaderView);
                if (value == true)
                {
                    if (TinShowHeader == false)
                    {
                        Grid.SetRow(this._HeaderView, 0);
                        Grid.SetColumn(this._HeaderView, 0);
                        this._GridLayout.Children.Add(this._HeaderView);

                        // With the footer shown the body spans row 1 only; without it the body
                        // spans rows 1 and 2, taking over the empty footer row.
                        Grid.SetRow(this._BodyView, 1);
                        if (this.ShowFooter == true)
                            Grid.SetRowSpan(this._BodyView, 1);
                        else
                            Grid.SetRowSpan(this._BodyView, 2);
                    }
                }
                else
                {
                    if (TinShowHeader == true)
                    {
                        this._GridLayout.Children.Remove(this._HeaderView);
                        // Without a header the body moves up to row 0, spanning rows 0–1 when a
                        // footer is present or all three rows otherwise.
                        Grid.SetRow(this._BodyView, 0);
                        if (this.ShowFooter == true)
                            Grid.SetRowSpan(this._BodyView, 2);
                        else
                            Grid.SetRowSpan(this._BodyView, 3);
                    }
                }

            }
        }

        /// <summary>
        /// The footer wrapper is not added in the constructor, so this reads false until set to
        /// true.
        /// </summary>
        public bool ShowFooter
        {
            get { return this._GridLayout.Children.Contains(this._FooterView); }
            set
            {
                bool TinShowFooter = this._GridLayout.Children.Contains(this._FooterView);

                if (value == true)
                {
                    if (TinShowFooter == false)
                    {
                        // The footer always sits in row 2, whose height comes from FooterHeight.
                        Grid.SetRow(this._FooterView, 2);
                        Grid.SetColumn(this._FooterView, 0);
                        this._GridLayout.Children.Add(this._FooterView);

                        // Only the span changes here, because the body's row is already 1 or 0
                        // from the header state; a span of 2 from row 0 covers rows 0–1 above the
                        // footer.
                        if (this.ShowHeader == true)
                            Grid.SetRowSpan(this._BodyView, 1);
                        else
                            Grid.SetRowSpan(this._BodyView, 2);
                    }
                }
                else
                {
                    if (TinShowFooter == true)
                    {
                        this._GridLayout.Children.Remove(this._FooterView);
                        if (this.ShowHeader == true)
                        {
                            Grid.SetRow(this._BodyView, 1);
                            Grid.SetRowSpan(this._BodyView, 2);
                        }
                        else
                        {
                            Grid.SetRow(this._BodyView, 0);
                            Grid.SetRowSpan(this._BodyView, 3);
                        }
                    }
                }
            }
        }

        public bool ShowRootView
        {
            get { return this._RootView.IsVisible; }
            set
            {
                // The change is posted to the main thread, so reading ShowRootView straight after
                // setting it can still return the old value.
                Device.BeginInvokeOnMainThread(() =>
                {
                    this._RootView.IsVisible = value;
                });
            }
        }

        public double FooterHeight
        {
            // Returns the scaled height stored by the setter, not the value originally passed in.
            get { return this._FooterRowDefinition.Height.Value; }
            set
            {
                double TdNewFooterHeight = Globals.GetScaleLengthSize(value);
                this._FooterRowDefinition.Height = new GridLength(TdNewFooterHeight);
            }
        }
        #endregion

        #region Constructor
        public PageBase()
        {
            // 初始化
            if (Device.RuntimePlatform == Device.iOS)
            {
                // These two iOS model prefixes get 30 top and 20 bottom padding, other iOS models
                // 20 top only; other platforms keep no padding.
                if (DeviceInfo.DeviceModel.StartsWith("iPhone10") || DeviceInfo.DeviceModel.StartsWith("iPhone11"))
                {
                    this.Padding = new Thickness(0, 30, 0, 20);
                }
                else
                {
                    this.Padding = new Thickness(0, 20, 0, 0);
                }
            }

            this._AbsoluteLayout = new AbsoluteLayout();
            this._AbsoluteLayout.HorizontalOptions = LayoutOptions.Fill;
            this._AbsoluteLayout.VerticalOptions = LayoutOptions.FillAndExpand;
            // The absolute layout is the page's only content; the grid and the overlay each fill
            // it through proportional bounds of (0, 0, 1, 1).
            base.Content = this._AbsoluteLayout;

            this._GridLayout = new Grid();
            this._GridLayout.Padding = new Thickness(0);
            this._GridLayout.RowSpacing = 0;
            this._GridLayout.ColumnSpacing = 0;
            ColumnDefinition TColumnDefinition;
            TColumnDefinition = new ColumnDefinition();
            TColumnDefinition.Width = GridLength.Star;
            this._GridLayout.ColumnDefinitions.Add(TColumnDefinition);

            RowDefinition TRowDefinition;
            TRowDefinition = new RowDefinition();
            // Rows 0 and 1 share the height left after the fixed footer row in a 1:11 ratio; for
            // example 600 units left gives a 50-unit header row and a 550-unit body row.
            TRowDefinition.Height = new GridLength(1, GridUnitType.Star);
            this._GridLayout.RowDefinitions.Add(TRowDefinition);

            TRowDefinition = new RowDefinition();
            TRowDefinition.Height = new GridLength(11, GridUnitType.Star);
            this._GridLayout.RowDefinitions.Add(TRowDefinition);

            // The row is added with no height of its own, and the FooterHeight call then sets it
            // to the scaled size of 47.
            this._FooterRowDefinition = new RowDefinition();
            this._GridLayout.RowDefinitions.Add(this._FooterRowDefinition);
            this.FooterHeight = 47;

            this._GridLayout.HorizontalOptions = LayoutOptions.Fill;
            this._GridLayout.VerticalOptions = LayoutOptions.Fill;
            AbsoluteLayout.SetLayoutFlags(this._GridLayout, AbsoluteLayoutFlags.All);
            AbsoluteLayout.SetLayoutBounds(this._GridLayout, new Rectangle(0, 0, 1, 1));
            this._AbsoluteLayout.Children.Add(this._GridLayout);

            this._HeaderView = new ContentView();
            this._HeaderView.HorizontalOptions = LayoutOptions.Fill;
            this._HeaderView.VerticalOptions = LayoutOptions.Fill;
            Grid.SetColumn(this._HeaderView, 0);
            Grid.SetRow(this._HeaderView, 0);
            // The header is a grid child from the start, so ShowHeader begins true.
            this._GridLayout.Children.Add(this._HeaderView);

            this._BodyView = new ContentView();
            this._BodyView.HorizontalOptions = LayoutOptions.Fill;
            this._BodyView.VerticalOptions = LayoutOptions.Fill;
            Grid.SetColumn(this._BodyView, 0);
            Grid.SetRow(this._BodyView, 1);
            // The body spans rows 1 and 2 because the footer is not yet added, matching the state
            // ShowFooter's setter would produce.
            Grid.SetRowSpan(this._BodyView, 2);
            this._GridLayout.Children.Add(this._BodyView);

            this._FooterView = new ContentView();
            this._FooterView.HorizontalOptions = LayoutOptions.Fill;
            this._FooterView.VerticalOptions = LayoutOptions.Fill;

            this._RootView = new ContentView();
            this._RootView.IsVisible = false;
            this._RootView.HorizontalOptions = LayoutOptions.Fill;
            this._RootView.VerticalOptions = LayoutOptions.Fill;
            AbsoluteLayout.SetLayoutFlags(this._RootView, AbsoluteLayoutFlags.All);
            AbsoluteLayout.SetLayoutBounds(this._RootView, new Rectangle(0, 0, 1, 1));
            // Added after the grid so that, when visible, it is drawn over the header, body and
            // footer.
            this._AbsoluteLayout.Children.Add(this._RootView);

            // Marks the absolute layout as headless for layout compression, so it does not get a
            // native view of its own.
            CompressedLayout.SetIsHeadless(base.Content, true);
        }
        #endregion

        #region Public Methods        
        /// <summary>
        /// Lets derived pages post work to the main thread through Globals without calling it
        /// directly.
        /// </summary>
        protected void BeginInvokeOnMainThread(System.Action ByAction)
        {
            Globals.BeginInvokeOnMainThread(ByAction);
        }
        #endregion 
    }
}
