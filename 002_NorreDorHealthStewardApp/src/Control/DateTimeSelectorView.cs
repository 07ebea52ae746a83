using System;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// A date and a time of day picked together: the month calendar of DateSelectorView for the
    /// date, a time picker below it for the time. MinimumDate and MaximumDate bound the calendar.
    /// </summary>
    public class DateTimeSelectorView : ContentView
    {
        private readonly DateSelectorView _DateSelector;
        private readonly StandardTimePicker _TimePicker;

        public event ChangeDateBlockStyleEventHandler ChangeDateBlockStyle;

        public DateTime SelectedDateTime
        {
            get { return this._DateSelector.SelectedDate.Date.Add(this._TimePicker.Time); }
            set
            {
                this._DateSelector.SelectedDate = value.Date;
                this._TimePicker.Time = new TimeSpan(value.Hour, value.Minute, 0);
            }
        }

        public DateTime MinimumDate
        {
            get { return this._DateSelector.MinimumDate; }
            set { this._DateSelector.MinimumDate = value; }
        }

        public DateTime MaximumDate
        {
            get { return this._DateSelector.MaximumDate; }
            set { this._DateSelector.MaximumDate = value; }
        }

        public DateTimeSelectorView()
        {
            this._DateSelector = new DateSelectorView { HorizontalOptions = LayoutOptions.Fill };
            this._TimePicker = new StandardTimePicker { HorizontalOptions = LayoutOptions.Center };
            // The calendar's own event is passed on with this view as the sender.
            this._DateSelector.ChangeDateBlockStyle += (sender, e) => this.ChangeDateBlockStyle?.Invoke(this, e);
            this.Content = new StackLayout { Children = { this._DateSelector, this._TimePicker } };
            this.SelectedDateTime = DateTime.Now;
        }
    }
}
