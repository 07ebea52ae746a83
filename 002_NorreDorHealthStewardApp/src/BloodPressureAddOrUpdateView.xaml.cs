/*
 * A form view for one blood pressure record: systolic, diastolic and pulse pickers, a time picker,
 * a date picker and a delete icon. Each bindable property's change callback pushes the new value
 * into its child control. Edits in the three numeric pickers are copied back into the matching
 * property, so a binding on the property can see the user's input. The time and date only flow
 * from the properties into their pickers. Tapping the delete icon shows a confirmation alert, and
 * the view raises Deleted only if the user accepts it.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using NorreDor.HealthStewardApp.Control;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BloodPressureAddOrUpdateView : ContentView
    {
        /// <summary>
        /// The callback copies a bound systolic value into its picker, and Convert.ToDecimal turns
        /// a null into 0.
        /// </summary>
        public static readonly BindableProperty SystolicBloodPressureValueProperty = BindableProperty.Create(nameof(SystolicBloodPressureValue)
            , typeof(decimal), typeof(BloodPressureAddOrUpdateView), 0m, BindingMode.OneWay, null, (sender, oldValue, newValue) =>
            {
                (sender as BloodPressureAddOrUpdateView).NumericPickerView_SystolicBloodPressure.Value = Convert.ToDecimal(newValue);
            });

        public static readonly BindableProperty DiastolicBloodPressureValueProperty = BindableProperty.Create(nameof(DiastolicBloodPressureValue)
            , typeof(decimal), typeof(BloodPressureAddOrUpdateView), 0m, BindingMode.OneWay, null, (sender, oldValue, newValue) =>
            {
                (sender as BloodPressureAddOrUpdateView).NumericPickerView_DiastolicBloodPressure.Value = Convert.ToDecimal(newValue);
            });

        public static readonly BindableProperty PulseValueProperty = BindableProperty.Create(nameof(PulseValue)
            , typeof(decimal), typeof(BloodPressureAddOrUpdateView), 0m, BindingMode.OneWay, null, (sender, oldValue, newValue) =>
            {
                (sender as BloodPressureAddOrUpdateView).NumericPickerView_Pulse.Value = Convert.ToDecimal(newValue);
            });

        /// <summary>
        /// A null new value falls back to TimeSpan.Zero before it is assigned to the time picker.
        /// </summary>
        public static readonly BindableProperty MeasureTimeProperty = BindableProperty.Create(nameof(MeasureTime)
            , typeof(TimeSpan), typeof(BloodPressureAddOrUpdateView), TimeSpan.Zero, BindingMode.OneWay, null, (sender, oldValue, newValue) =>
            {
                (sender as BloodPressureAddOrUpdateView).TimePicker_Time.Time = newValue == null ? TimeSpan.Zero : (TimeSpan)newValue;
            });

        /// <summary>
        /// Convert.ToDateTime turns a null into DateTime.MinValue instead of throwing.
        /// </summary>
        public static readonly BindableProperty MeasureDateProperty = BindableProperty.Create(nameof(MeasureDate)
            , typeof(DateTime), typeof(BloodPressureAddOrUpdateView), null, BindingMode.OneWay, null, (sender, oldValue, newValue) =>
            {
                (sender as BloodPressureAddOrUpdateView).DatePicker_Date.Date = Convert.ToDateTime(newValue);
            });

        /// <summary>
        /// Raised with EventArgs.Empty only after the user confirms the deletion alert; the view
        /// does not remove itself.
        /// </summary>
        public event EventHandler Deleted;

        public decimal SystolicBloodPressureValue
        {
            get { return (decimal)GetValue(SystolicBloodPressureValueProperty); }
            set { SetValue(SystolicBloodPressureValueProperty, value); }
        }

        public decimal DiastolicBloodPressureValue
        {
            get { return (decimal)GetValue(DiastolicBloodPressureValueProperty); }
            set { SetValue(DiastolicBloodPressureValueProperty, value); }
        }

        public decimal PulseValue
        {
            get { return (decimal)GetValue(PulseValueProperty); }
            set { SetValue(PulseValueProperty, value); }
        }

        public TimeSpan MeasureTime
        {
            get { return (TimeSpan)GetValue(MeasureTimeProperty); }
            set { SetValue(MeasureTimeProperty, value); }
        }

        public DateTime MeasureDate
        {
            get { return (DateTime)GetValue(MeasureDateProperty); }
            set { SetValue(MeasureDateProperty, value); }
        }

        /// <summary>
        /// The named child controls exist only after InitializeComponent, so handlers and the
        /// gesture recognizer are attached after it.
        /// </summary>
        public BloodPressureAddOrUpdateView()
        {
            InitializeComponent();
            // All three numeric pickers share one handler, which tells them apart by sender.
            NumericPickerView_SystolicBloodPressure.ValueChanged += NumericPickerView_ValueChanged;
            NumericPickerView_DiastolicBloodPressure.ValueChanged += NumericPickerView_ValueChanged;
            NumericPickerView_Pulse.ValueChanged += NumericPickerView_ValueChanged;
            TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.Tapped += Delete_Tapped;
            // The delete icon gets a tap recognizer because it does not raise tap events on its
            // own.
            FontImageView_Delete.GestureRecognizers.Add(tapGestureRecognizer);
        }

        private async void Delete_Tapped(object sender, EventArgs e)
        {
            // DisplayAlert returns true only when the accept button is pressed, so cancelling or
            // dismissing leaves the record untouched.
            if (await Application.Current.MainPage.DisplayAlert("溫馨提醒", "確認要刪除?", "好", "不要"))
            {
                // The null-conditional call means nothing happens when no one has subscribed.
                Deleted?.Invoke(this, EventArgs.Empty);
            }
        }

        private void NumericPickerView_ValueChanged(object sender, EventArgs e)
        {
            // A sender that is not a NumericPickerView is ignored.
            var numericPickerView = sender as NumericPickerView;
            if (numericPickerView == null) return;
            // The sender is compared to each picker field, and only the matching property is set
            // from that picker's current value.
            if (numericPickerView.Equals(NumericPickerView_SystolicBloodPressure)) SystolicBloodPressureValue = NumericPickerView_SystolicBloodPressure.Value;
            else if (numericPickerView.Equals(NumericPickerView_DiastolicBloodPressure)) DiastolicBloodPressureValue = NumericPickerView_DiastolicBloodPressure.Value;
            else if (numericPickerView.Equals(NumericPickerView_Pulse)) PulseValue = NumericPickerView_Pulse.Value;
        }
    }
}
