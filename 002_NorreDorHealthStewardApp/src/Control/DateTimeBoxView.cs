/*
 * Shows a date-time Value as "yyyy/MM/dd HH:mm". Each change of Value updates the label.
 */
using System;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// A box that shows a date and time; DateTimeSelectorPage writes the one picked there into
    /// Value.
    /// </summary>
    public class DateTimeBoxView : ContentView
    {
        /// <summary>
        /// DateTime.Now here is read once, when the static field is created. Every box without a
        /// set Value shows that same moment.
        /// </summary>
        public static readonly BindableProperty ValueProperty = BindableProperty.Create(
            nameof(Value), typeof(DateTime), typeof(DateTimeBoxView), DateTime.Now, BindingMode.TwoWay,
            propertyChanged: (ByBindable, ByOldValue, ByNewValue) => ((DateTimeBoxView)ByBindable).ShowValue());

        private readonly StandardLabel _ValueLabel;

        public DateTime Value
        {
            get { return (DateTime)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public DateTimeBoxView()
        {
            this._ValueLabel = new StandardLabel { VerticalTextAlignment = TextAlignment.Center };
            this.Content = this._ValueLabel;
            // propertyChanged does not run for the default Value, so the label is filled here.
            this.ShowValue();
        }

        private void ShowValue()
        {
            // Seconds are not shown. For example, 2024/05/01 14:30:59 displays as "2024/05/01
            // 14:30".
            this._ValueLabel.Text = this.Value.ToString("yyyy/MM/dd HH:mm");
        }
    }
}
