/*
 * Draws a ring filled to the share CurrentValue makes of TargetValue and lays MainContent on top
 * of it, centred. Both values are bindable, and a change to either recomputes the fill in
 * OnValueChanged, so they may be set in any order. T only has to convert to double.
 */
using System;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// A ring that shows how far CurrentValue has come towards TargetValue, with MainContent in its
    /// middle; a target of zero or less shows an empty ring.
    /// </summary>
    [ContentProperty(nameof(MainContent))]
    public class TargetValueProgressView<T> : ContentView where T : IConvertible
    {
        /// <summary>
        /// Both properties start at default(T) and share one change callback, so for a numeric T
        /// the ring stays empty until a positive target is set.
        /// </summary>
        public static readonly BindableProperty CurrentValueProperty = BindableProperty.Create(
            nameof(CurrentValue), typeof(T), typeof(TargetValueProgressView<T>), default(T),
            propertyChanged: (ByBindable, ByOldValue, ByNewValue) => ((TargetValueProgressView<T>)ByBindable).OnValueChanged());

        public static readonly BindableProperty TargetValueProperty = BindableProperty.Create(
            nameof(TargetValue), typeof(T), typeof(TargetValueProgressView<T>), default(T),
            propertyChanged: (ByBindable, ByOldValue, ByNewValue) => ((TargetValueProgressView<T>)ByBindable).OnValueChanged());

        private readonly CircleProgressBarView _ProgressBar;
        private readonly ContentView _MainContentView;

        public T CurrentValue
        {
            get { return (T)GetValue(CurrentValueProperty); }
            set { SetValue(CurrentValueProperty, value); }
        }

        public T TargetValue
        {
            get { return (T)GetValue(TargetValueProperty); }
            set { SetValue(TargetValueProperty, value); }
        }

        /// <summary>
        /// As the content property, this is where the view's XAML children go, inside the centred
        /// inner view.
        /// </summary>
        public View MainContent
        {
            get { return this._MainContentView.Content; }
            set { this._MainContentView.Content = value; }
        }

        public TargetValueProgressView()
        {
            this._ProgressBar = new CircleProgressBarView { HorizontalOptions = LayoutOptions.Fill, VerticalOptions = LayoutOptions.Fill };
            this._MainContentView = new ContentView { HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center };
            // The ring is added first, so the content added after it in the same cell is drawn
            // above it.
            this.Content = new Grid { Children = { this._ProgressBar, this._MainContentView } };
        }

        /// <summary>
        /// An override that does not call this base method leaves the ring where it was.
        /// </summary>
        protected virtual void OnValueChanged()
        {
            double Target = Convert.ToDouble(this.TargetValue);
            // E.g. 1500 of 2000 fills 0.75 of the ring, while 2500 of 2000 gives 1.25, which is
            // capped at a full ring.
            this._ProgressBar.Progress = Target <= 0 ? 0f : (float)Math.Min(1d, Convert.ToDouble(this.CurrentValue) / Target);
        }
    }
}
