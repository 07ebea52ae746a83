using System;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// A date picker whose Value lies between DateBegin and DateEnd; ValueChanged follows each
    /// new Value.
    /// </summary>
    public class DatePickerView : StandardDatePicker
    {
        public event EventHandler ValueChanged;

        public DateTime DateBegin
        {
            get { return this.MinimumDate; }
            set { this.MinimumDate = value; }
        }

        public DateTime DateEnd
        {
            get { return this.MaximumDate; }
            set { this.MaximumDate = value; }
        }

        public DateTime Value
        {
            get { return this.Date; }
            set { this.Date = value; }
        }

        public DatePickerView()
        {
            this.DateSelected += (sender, e) => this.ValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
