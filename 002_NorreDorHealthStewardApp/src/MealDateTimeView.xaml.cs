using NorreDor.HealthSteward;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MealDateTimeView : ContentView
    {
        /// <summary>
        /// The change callback assigns the new value back to the property. SetValue with an equal
        /// value raises no change, so this does not recurse.
        /// </summary>
        public static readonly BindableProperty DateProperty = BindableProperty.Create(nameof(Date), typeof(DateTime), typeof(MealDateTimeView), default(DateTime), BindingMode.TwoWay, null, (sender, oldValue, newValue) => ((MealDateTimeView)sender).Date = Convert.ToDateTime(newValue));
        public DateTime Date
        {
            get => (DateTime)GetValue(DateProperty);
            set => SetValue(DateProperty, value);
        }
        public static readonly BindableProperty MealTimeProperty = BindableProperty.Create(nameof(MealTime), typeof(MealTimeType), typeof(MealDateTimeView), default(MealTimeType), BindingMode.TwoWay, null, (sender, oldValue, newValue) => ((MealDateTimeView)sender).MealTime = (MealTimeType)newValue);
        public MealTimeType MealTime
        {
            get => (MealTimeType)GetValue(MealTimeProperty);
            set => SetValue(MealTimeProperty, value);
        }

        public MealDateTimeView()
        {
            InitializeComponent();
            DatePicker_Date.PropertyChanged += DatePicker_Date_PropertyChanged;
            EnumPicker_MealTime.PropertyChanged += EnumPicker_MealTime_PropertyChanged;
        }
        private void DatePicker_Date_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The handler runs for every property change on the picker, not only Date, so each
            // change copies the picker value back into the bindable property.
            if (!(sender is Control.StandardDatePicker)) return;
            Date = DatePicker_Date.Date;
        }
        private void EnumPicker_MealTime_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (!(sender is Control.EnumPicker)) return;
            // An unset picker or the Unknown member is replaced with a suggestion. Assigning
            // SelectedValue raises PropertyChanged again, so this handler runs once more and then
            // takes the non-empty branch.
            if (EnumPicker_MealTime.SelectedValue == null || (MealTimeType)EnumPicker_MealTime.SelectedValue == MealTimeType.Unknown)
            {
                var now = DateTime.Now;
                int hour = now.Hour;
                // Hours 5–10 map to breakfast, 11–13 to lunch, 14–16 to the snack slot (Dessert), 17–19 to
                // dinner and 20–23 to the night meal; 0–4 fall through to Other. For example, 15:30
                // gives Dessert (點心).
                EnumPicker_MealTime.SelectedValue = hour >= 5 && hour <= 10 ? MealTimeType.Breakfast :
                    (hour >= 11 && hour <= 13 ? MealTimeType.Lunch :
                    (hour >= 14 && hour <= 16 ? MealTimeType.Dessert :
                    (hour >= 17 && hour <= 19 ? MealTimeType.Dinner :
                    (hour >= 20 && hour <= 23 ? MealTimeType.MidnightMeal :
                    MealTimeType.Other))));
            }
            MealTime = (MealTimeType)EnumPicker_MealTime.SelectedValue;
        }
    }
}
