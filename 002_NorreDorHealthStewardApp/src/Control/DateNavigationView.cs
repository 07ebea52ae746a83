using System;
using System.Data.SqlTypes;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// How DateNavigationView shows its date.
    /// </summary>
    public enum DateNavigationFormatType
    {
        /// <summary>
        /// 年月日，例如 2024/05/01
        /// </summary>
        Date,
        /// <summary>
        /// 年月，例如 2024年05月
        /// </summary>
        YearMonth
    }

    /// <summary>
    /// A date between a back and a forward button; each press moves CurrentDate one step of
    /// NavigationMode (a day, a month or a year), within MinimumDate and MaximumDate. A move is first
    /// offered to DateValidating, whose handlers may cancel it; every change of CurrentDate raises
    /// DateChanged.
    /// </summary>
    public class DateNavigationView : ContentView
    {
        /// <summary>
        /// The date a press would move to; set Cancel to stay.
        /// </summary>
        public class DateTimeValidatingEventArgs : Control.DateTimeValidatingEventArgs
        {
            public DateTimeValidatingEventArgs(DateTime ByDateTime) : base(ByDateTime)
            {
            }
        }

        public static readonly BindableProperty CurrentDateProperty = BindableProperty.Create(
            nameof(CurrentDate), typeof(DateTime), typeof(DateNavigationView), DateTime.Today, BindingMode.TwoWay,
            propertyChanged: (ByBindable, ByOldValue, ByNewValue) => ((DateNavigationView)ByBindable).OnCurrentDateChanged());

        public static readonly BindableProperty FormatTypeProperty = BindableProperty.Create(
            nameof(FormatType), typeof(DateNavigationFormatType), typeof(DateNavigationView), DateNavigationFormatType.Date,
            propertyChanged: (ByBindable, ByOldValue, ByNewValue) => ((DateNavigationView)ByBindable).ShowDate());

        private readonly StandardLabel _DateLabel;

        public event EventHandler DateChanged;

        public event EventHandler<DateTimeValidatingEventArgs> DateValidating;

        public DateTime CurrentDate
        {
            get { return (DateTime)GetValue(CurrentDateProperty); }
            set { SetValue(CurrentDateProperty, value); }
        }

        public DateTime MinimumDate { get; set; } = SqlDateTime.MinValue.Value.Date;

        public DateTime MaximumDate { get; set; } = DateTime.MaxValue.Date;

        public DateNavigationMode NavigationMode { get; set; } = DateNavigationMode.Day;

        public DateNavigationFormatType FormatType
        {
            get { return (DateNavigationFormatType)GetValue(FormatTypeProperty); }
            set { SetValue(FormatTypeProperty, value); }
        }

        public DateNavigationView()
        {
            var BackButton = new StandardFlatButton { Text = "<", HorizontalOptions = LayoutOptions.Start };
            var ForwardButton = new StandardFlatButton { Text = ">", HorizontalOptions = LayoutOptions.End };
            BackButton.Clicked += (sender, e) => this.Move(-1);
            ForwardButton.Clicked += (sender, e) => this.Move(1);
            this._DateLabel = new StandardLabel
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center
            };
            this.Content = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Children = { BackButton, this._DateLabel, ForwardButton }
            };
            this.ShowDate();
        }

        /// <summary>
        /// Moves CurrentDate by ByStep steps of NavigationMode, unless the date falls outside the
        /// limits or a DateValidating handler cancels.
        /// </summary>
        private void Move(int ByStep)
        {
            DateTime Date;
            switch (this.NavigationMode)
            {
                case DateNavigationMode.Month:
                    Date = this.CurrentDate.AddMonths(ByStep);
                    break;
                case DateNavigationMode.Year:
                    Date = this.CurrentDate.AddYears(ByStep);
                    break;
                default:
                    Date = this.CurrentDate.AddDays(ByStep);
                    break;
            }
            // A month or year step keeps the day where it can, so moving back from 31 March lands
            // on 28 or 29 February; the limits are compared by month for a month step.
            if (this.NavigationMode == DateNavigationMode.Month
                ? new DateTime(Date.Year, Date.Month, 1) < new DateTime(this.MinimumDate.Year, this.MinimumDate.Month, 1) || new DateTime(Date.Year, Date.Month, 1) > this.MaximumDate.Date
                : Date.Date < this.MinimumDate.Date || Date.Date > this.MaximumDate.Date)
                return;
            var Args = new DateTimeValidatingEventArgs(Date);
            this.DateValidating?.Invoke(this, Args);
            if (Args.Cancel)
                return;
            this.CurrentDate = Date;
        }

        private void OnCurrentDateChanged()
        {
            this.ShowDate();
            this.DateChanged?.Invoke(this, EventArgs.Empty);
        }

        private void ShowDate()
        {
            this._DateLabel.Text = this.FormatType == DateNavigationFormatType.YearMonth
                ? this.CurrentDate.ToString("yyyy年MM月")
                : this.CurrentDate.ToString("yyyy/MM/dd");
        }
    }
}
