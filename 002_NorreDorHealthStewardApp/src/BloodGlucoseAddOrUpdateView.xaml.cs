/*
 * Xamarin.Forms view for entering or editing one blood glucose reading: a glucose value, a
 * measurement time and date, a before-meal/after-meal/none time slot, and a delete icon. The three
 * bindable properties are two-way, and each pushes its new value into the matching child picker.
 * The glucose picker writes back into GlucoseValue whenever it changes. The time slot lives on the
 * MeasureBloodGlucoseViewModel in BindingContext, and the labels are only recolored to match it.
 * Deletion is reported to the owner through the Deleted event.
 */
using FFImageLoading.Svg.Forms;
using NorreDor.HealthSteward;
using NorreDor.HealthStewardApp.Control;
using NorreDor.HealthStewardApp.ViewModels;
using System;
using DralaTix;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class BloodGlucoseAddOrUpdateView : ContentView
	{
		/// <summary>
		/// A new value is copied into the numeric picker, whose change handler copies it back.
		/// Setting an equal value raises no further change, so the round trip stops there.
		/// </summary>
		public static readonly BindableProperty GlucoseValueProperty = BindableProperty.Create("GlucoseValue"
			, typeof(decimal)
			, typeof(BloodGlucoseAddOrUpdateView)
			, propertyChanged: (sender, oldValue, newValue) => (sender as BloodGlucoseAddOrUpdateView).NumericPickerView_BloodGlucose.Value = Convert.ToDecimal(newValue)
			, defaultValue: decimal.Zero
			, defaultBindingMode: BindingMode.TwoWay
		);

		public decimal GlucoseValue
		{
			get => (decimal)GetValue(GlucoseValueProperty);
			set => SetValue(GlucoseValueProperty, value);
		}

		/// <summary>
		/// A null new value becomes a zero TimeSpan before it reaches the time picker.
		/// </summary>
		public static readonly BindableProperty MeasureTimeProperty = BindableProperty.Create("MeasureTime"
			, typeof(TimeSpan)
			, typeof(BloodGlucoseAddOrUpdateView)
			, propertyChanged: (sender, oldValue, newValue) => (sender as BloodGlucoseAddOrUpdateView).TimePicker_Time.Time = (newValue == null ? new TimeSpan() : (TimeSpan)newValue)
			, defaultValue: TimeSpan.Zero
			, defaultBindingMode: BindingMode.TwoWay
		);

		public TimeSpan MeasureTime
		{
			get => (TimeSpan)GetValue(MeasureTimeProperty);
			set => SetValue(MeasureTimeProperty, value);
		}

		public static readonly BindableProperty MeasureDateProperty = BindableProperty.Create("MeasureDate"
			, typeof(DateTime)
			, typeof(BloodGlucoseAddOrUpdateView)
			, propertyChanged: (sender, oldValue, newValue) => (sender as BloodGlucoseAddOrUpdateView).DatePicker_Date.Date = Convert.ToDateTime(newValue)
			, defaultValue: null
			, defaultBindingMode: BindingMode.TwoWay
		);

		public DateTime MeasureDate
		{
			get => (DateTime)GetValue(MeasureDateProperty);
			set => SetValue(MeasureDateProperty, value);
		}

		public event EventHandler Deleted;

		public BloodGlucoseAddOrUpdateView()
		{
			InitializeComponent();

			// This handler runs on every property change of the picker, not only Value, and each
			// time it copies the current Value into GlucoseValue.
			NumericPickerView_BloodGlucose.PropertyChanged += NumericPickerView_ValueChanged;

			// One recognizer is shared by all three slot labels, so the handler tells them apart
			// by the sender.
			TapGestureRecognizer tgr_TimeSlot = new TapGestureRecognizer();
			tgr_TimeSlot.Tapped += TapGestureRecognizer_Tapped;
			Label_BeforeMeal.GestureRecognizers.Add(tgr_TimeSlot);
			Label_AfterMeal.GestureRecognizers.Add(tgr_TimeSlot);
			Label_None.GestureRecognizers.Add(tgr_TimeSlot);

			TapGestureRecognizer tgr_Delete = new TapGestureRecognizer();
			tgr_Delete.Tapped += Delete_Tapped;
			FontImageView_Delete.GestureRecognizers.Add(tgr_Delete);
		}

		private async void Delete_Tapped(object sender, EventArgs e)
		{
			// DisplayAlert returns true only for the accept button, so Deleted is raised only
			// after the user confirms.
			if (await Application.Current.MainPage.DisplayAlert("溫馨提醒", "確認要刪除?", "好", "不要"))
			{
				if (Deleted != null) Deleted(this, EventArgs.Empty);
			}
		}

		private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
		{
			// Senders that are not StandardLabel, or are not one of the three slot labels, fall
			// through with no change.
			if ((sender as StandardLabel) == null)
				return;

			if ((sender as StandardLabel).Equals(Label_BeforeMeal))
			{
				OnTimeSlotChanged(MeasureTimeSlot.BeforeMeal);
				return;
			}
			if ((sender as StandardLabel).Equals(Label_AfterMeal))
			{
				OnTimeSlotChanged(MeasureTimeSlot.AfterMeal);
				return;
			}
			if ((sender as StandardLabel).Equals(Label_None))
			{
				OnTimeSlotChanged(MeasureTimeSlot.None);
				return;
			}
		}

		private void NumericPickerView_ValueChanged(object sender, EventArgs e)
		{
			if ((sender as NumericPickerView) == null)
				return;

			if ((sender as NumericPickerView).Equals(NumericPickerView_BloodGlucose))
			{
				GlucoseValue = NumericPickerView_BloodGlucose.Value;
				return;
			}
		}

		/// <summary>
		/// The slot is stored on the view model first, then the labels are recolored on the main
		/// thread. Exactly one label turns dark orange. An unknown slot value leaves the colors as
		/// they are.
		/// </summary>
		public void OnTimeSlotChanged(MeasureTimeSlot ByTimeSlot)
		{
			(BindingContext as ViewModels.MeasureBloodGlucoseViewModel).TimeSlot = ByTimeSlot;

			Device.BeginInvokeOnMainThread(() =>
			{
				switch (ByTimeSlot)
				{
					case MeasureTimeSlot.BeforeMeal:
						SetLabelStyle(Label_BeforeMeal, true);
						SetLabelStyle(Label_AfterMeal, false);
						SetLabelStyle(Label_None, false);
						break;

					case MeasureTimeSlot.AfterMeal:
						SetLabelStyle(Label_BeforeMeal, false);
						SetLabelStyle(Label_AfterMeal, true);
						SetLabelStyle(Label_None, false);
						break;
					case MeasureTimeSlot.None:
						SetLabelStyle(Label_BeforeMeal, false);
						SetLabelStyle(Label_AfterMeal, false);
						SetLabelStyle(Label_None, true);
						break;

					default:
						break;
				}
			});
		}

		private void SetLabelStyle(Label ByLabel, bool Selected)
		{
			ByLabel.TextColor = Selected ? Color.DarkOrange : Color.Black;
		}

		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();

			// When a new view model is attached, its stored slot is applied again so the label
			// colors match it. This also writes the same slot back to the view model.
			if (BindingContext != null)
			{
				var VM = BindingContext as MeasureBloodGlucoseViewModel;
				OnTimeSlotChanged(VM.TimeSlot);
			}
		}
	}
}
