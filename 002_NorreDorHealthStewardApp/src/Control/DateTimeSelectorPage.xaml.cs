/*
 * A modal page for picking either a date or a date and time. SetInputPattern decides which of the
 * two selectors is visible, and that visibility then decides which selector SelectedDateTime, the
 * Now button and confirmation read and write. Style-change events from both selectors are
 * re-raised with this page as the sender. When the user confirms, Completed fires, then the box
 * linked through SetDateTimeBox gets the value, and the page pops itself, so it must be shown with
 * PushModalAsync.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp.Control
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DateTimeSelectorPage : ContentPage
    {
        /// <summary>
        /// Stays null until SetDateTimeBox is called; while null, confirming only raises Completed.
        /// </summary>
        private DateTimeBoxView _DateTimeBox;

        /// <summary>
        /// The result depends on the last SetInputPattern call; in date mode the value comes from
        /// DateSelector.
        /// </summary>
        public DateTime SelectedDateTime
        {
            get 
            {
                if (DateSelector.IsVisible == true)
                    return DateSelector.SelectedDate;
                else
                    return DateTimeSelector.SelectedDateTime;
            }
            set
            {
                if (DateSelector.IsVisible == true)
                    DateSelector.SelectedDate = value;
                else
                    DateTimeSelector.SelectedDateTime = value;
            }
        }

        /// <summary>
        /// These bounds apply only to DateTimeSelector, and DateSelector is left unbounded here.
        /// </summary>
        public DateTime MaximumDate
        {
            get { return DateTimeSelector.MaximumDate; }
            set
            {
                DateTimeSelector.MaximumDate = value;
                Button_NowDateTime.IsVisible = DateTime.Now.Date <= value.Date;
            }
        }
        public DateTime MinimumDate
        {
            get { return DateTimeSelector.MinimumDate; }
            set
            {
                DateTimeSelector.MinimumDate = value;
                // This overwrites the visibility that MaximumDate set, so whichever bound is set
                // last decides; a minimum of tomorrow hides the button even when the maximum
                // allows today.
                Button_NowDateTime.IsVisible = DateTime.Now.Date >= value.Date;
            }
        }

        public event EventHandler Completed;

        public event ChangeDateBlockStyleEventHandler ChangeDateBlockStyle;

        public DateTimeSelectorPage()
        {
            InitializeComponent();

            DateTimeSelector.ChangeDateBlockStyle += new ChangeDateBlockStyleEventHandler(OnChangeDateBlockStyle);
            DateSelector.ChangeDateBlockStyle += new ChangeDateBlockStyleEventHandler(OnChangeDateBlockStyle);
        }

        /// <summary>
        /// Passes the selector's event args on unchanged.
        /// </summary>
        private void OnChangeDateBlockStyle(object sender, ChangeDateBlockStyleEventArgs e)
        {
            if (ChangeDateBlockStyle != null)
                ChangeDateBlockStyle.Invoke(this, e);
        }

        private void OnNowDateTimeClicked(object sender, EventArgs e)
        {
            // In date mode the time part is midnight.
            if (DateSelector.IsVisible == true)
                DateSelector.SelectedDate = DateTime.Now.Date;
            else
                DateTimeSelector.SelectedDateTime = DateTime.Now;
        }

        private async void OnConfirm(object sender, EventArgs e)
        {
            // This runs before the box is updated, so handlers still see the box's old value
            // there.
            if (Completed != null)
                Completed(this, System.EventArgs.Empty);

            if (_DateTimeBox != null)
                _DateTimeBox.Value = SelectedDateTime;

            await Navigation.PopModalAsync();
        }

        /// <summary>
        /// Any other value leaves both visibilities as they were.
        /// </summary>
        public void SetInputPattern(DateTimeBoxInputPattern ByPattern)
        {
            switch (ByPattern)
            {
                case DateTimeBoxInputPattern.DateTime:
                    {
                        DateTimeSelector.IsVisible = true;
                        DateSelector.IsVisible = false;
                        break;
                    }

                case DateTimeBoxInputPattern.Date:
                    {
                        DateTimeSelector.IsVisible = false;
                        DateSelector.IsVisible = true;
                        break;
                    }
            }
        }

        public void SetDateTimeBox(DateTimeBoxView ByView)
        {
            _DateTimeBox = ByView;
        }
    }
}
