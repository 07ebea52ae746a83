/*
 * A month calendar built on the plugin's Calendar: it starts on the current month in the current
 * culture, turns off swiping and hides the second child of its content grid. AddEvents marks days,
 * then calls the base class's non-public collection-changed handler through reflection so the
 * indicators refresh. Year or Month changes also raise DateNavigationText, and SelectedDate
 * changes raise SelectedDateChanged. The two image button handlers each move one month and raise
 * DateNavigationChanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Plugin.Calendar.Controls;
using DralaTix;

namespace NorreDor.HealthStewardApp.Control
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MonthCalendar : Xamarin.Plugin.Calendar.Controls.Calendar
	{
		/// <summary>
		/// This is looked up once in the constructor and is null if the base class has no such
		/// method, in which case AddEvents skips the refresh.
		/// </summary>
		private MethodInfo _OnEventsCollectionChangedMethod;

		public string DateNavigationText 
		{
			get {return DateTimes.Format(new DateTime(Year, Month, 1), DateTimeFormatType.MonthAndYear); }
		}

		public event EventHandler SelectedDateChanged;

		public event EventHandler DateNavigationChanged;

		public MonthCalendar()
		{
			InitializeComponent();

			this.Culture = CultureInfo.CurrentCulture;

			this.Year = DateTime.Now.Year;
			this.Month = DateTime.Now.Month;

			this.SwipeUpToHideEnabled = false;
			this.SwipeToChangeMonthEnabled = false;

			this.EventIndicatorColor = Color.Red;

            this.DaysTitleColor = Color.Black;
            
            this.OtherMonthDayColor = Color.LightGray;

			if (this.Content is Grid grid)
			{
				if (grid.Children.Count >= 2)
				{
					grid.Children[1].IsVisible = false;
				}
			}

			MethodInfo onEventsCollectionChangedMethod = typeof(Xamarin.Plugin.Calendar.Controls.Calendar).GetMethod("OnEventsCollectionChanged", BindingFlags.Instance | BindingFlags.NonPublic);
			_OnEventsCollectionChangedMethod = onEventsCollectionChangedMethod;
		}

		public void ClearEvents()
		{
			Events.Clear();
		}

		public void AddEvents(IEnumerable<DateTime> ByDates)
		{
			foreach (DateTime by in ByDates)
			{
				// The time is dropped, so 10:30 and 18:00 on one day share a key, and a date
				// already present is skipped.
				DateTime date = by.Date;

				if (!Events.ContainsKey(date))
				{
					Events.Add(date, null);
				}
			}

			if (_OnEventsCollectionChangedMethod != null)
			{
				_OnEventsCollectionChangedMethod.Invoke(this, new object[] { this, null });
			}
		}

		protected override void OnPropertyChanged([CallerMemberName]string propertyName = null)
		{
			base.OnPropertyChanged(propertyName);

			if (string.IsNullOrEmpty(propertyName))
			{
				return;
			}

			switch (propertyName)
			{
				case "Year":
				case "Month":
					// The navigation text is built from Year and Month, so its change is raised
					// here.
					base.OnPropertyChanged(nameof(DateNavigationText));
					break;
				case "SelectedDate":
					if (SelectedDateChanged != null)
					{
						SelectedDateChanged(this, EventArgs.Empty);
					}
					break;

			}
		}

		void OnImageButtonClicked(object sender, EventArgs e)
		{
			// Going back from January is done here: January 2024 becomes December 2023 without
			// PrevMonthCommand.
			if (Month == 1)
			{
				Year--;
				Month = 12;
			}
			else if (PrevMonthCommand != null)
			{
				PrevMonthCommand.Execute(null);
			}

			if (DateNavigationChanged != null)
			{
				DateNavigationChanged(this, EventArgs.Empty);
			}
		}

		void OnNextImageButtonClicked(object sender, EventArgs e)
		{
			// Going forward from December is done here: December 2024 becomes January 2025 without
			// NextMonthCommand.
			if (Month == 12)
			{
				Year++;
				Month = 1;
			}
			else if (NextMonthCommand != null)
			{
				NextMonthCommand.Execute(null);
			}

			if (DateNavigationChanged != null)
			{
				DateNavigationChanged(this, EventArgs.Empty);
			}
		}
	}
}
