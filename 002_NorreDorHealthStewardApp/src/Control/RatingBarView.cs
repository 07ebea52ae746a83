/*
 * Rebuilds its row of star labels from scratch whenever Score or RatingCount changes, and once in
 * the constructor. Each star has a tap recognizer that reports the star's place, counting from 1.
 * A tap sets Score, which redraws the stars and, being two-way, updates a bound source;
 * ScoreChanged is raised after that.
 */
using System;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// A row of RatingCount stars, the first Score of them filled. Tapping a star, while the view
    /// is enabled, makes its place the score and raises ScoreChanged; setting Score does not.
    /// </summary>
    public class RatingBarView : ContentView
    {
        /// <summary>
        /// This instance field is created before the constructor runs, so it exists before any
        /// property callback calls DrawStars.
        /// </summary>
        private readonly StackLayout _Stars = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 0 };

        public static readonly BindableProperty ScoreProperty = BindableProperty.Create(
            nameof(Score), typeof(int), typeof(RatingBarView), 0, BindingMode.TwoWay,
            propertyChanged: (sender, oldValue, newValue) => ((RatingBarView)sender).DrawStars());

        public static readonly BindableProperty RatingCountProperty = BindableProperty.Create(
            nameof(RatingCount), typeof(int), typeof(RatingBarView), 5,
            propertyChanged: (sender, oldValue, newValue) => ((RatingBarView)sender).DrawStars());

        public event EventHandler ScoreChanged;

        public int Score
        {
            get { return (int)GetValue(ScoreProperty); }
            set { SetValue(ScoreProperty, value); }
        }

        public int RatingCount
        {
            get { return (int)GetValue(RatingCountProperty); }
            set { SetValue(RatingCountProperty, value); }
        }

        public RatingBarView()
        {
            this.Content = _Stars;
            // Change callbacks don't run for default values, so without this call the view would
            // start empty instead of showing five empty stars.
            DrawStars();
        }

        private void DrawStars()
        {
            // Clearing drops the old labels along with their tap handlers; each draw makes new
            // ones.
            _Stars.Children.Clear();
            // Score 3 with RatingCount 5 gives ★★★☆☆. A Score above RatingCount fills every star,
            // a Score of 0 or less fills none, and a RatingCount of 0 or less leaves the row
            // empty.
            for (int i = 1; i <= RatingCount; i++)
            {
                var Star = new StandardLabel
                {
                    Text = i <= Score ? "★" : "☆",
                    TextColor = Color.Orange,
                    FontSize = 28,
                    HorizontalOptions = LayoutOptions.CenterAndExpand
                };
                // The copy gives each closure its own place; C# shares one i across the loop, so
                // capturing i would make every tap report RatingCount + 1.
                int Value = i;
                var Tap = new TapGestureRecognizer();
                Tap.Tapped += (sender, e) => OnStarTapped(Value);
                Star.GestureRecognizers.Add(Tap);
                _Stars.Children.Add(Star);
            }
        }

        private void OnStarTapped(int ByValue)
        {
            // A disabled view ignores taps and keeps its score.
            if (!IsEnabled)
                return;
            // Tapping the star that already matches the score doesn't redraw, because an equal
            // value raises no change callback, but ScoreChanged is still raised.
            Score = ByValue;
            ScoreChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
