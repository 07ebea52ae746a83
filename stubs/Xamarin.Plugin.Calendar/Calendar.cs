// A stand-in for the package Xamarin.Plugin.Calendar, written for this project: the month calendar
// control in its plainest form. Its Content is a Grid of two children: the month (the header made
// from HeaderSectionTemplate, the day names, and six weeks of day buttons; a tap selects the day)
// and, below it, the events of the selected day. Days that have events are framed in
// EventIndicatorColor, the selected day is bold, days of the months around are in OtherMonthDayColor.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Input;
using Xamarin.Forms;

namespace Xamarin.Plugin.Calendar.Controls
{
    public class Calendar : ContentView
    {
        #region Bindable Properties
        public static readonly BindableProperty CultureProperty = BindableProperty.Create(
            nameof(Culture), typeof(CultureInfo), typeof(Calendar), CultureInfo.CurrentCulture, propertyChanged: RenderOnChange);

        public static readonly BindableProperty YearProperty = BindableProperty.Create(
            nameof(Year), typeof(int), typeof(Calendar), propertyChanged: RenderOnChange, defaultValueCreator: Bindable => DateTime.Today.Year);

        public static readonly BindableProperty MonthProperty = BindableProperty.Create(
            nameof(Month), typeof(int), typeof(Calendar), propertyChanged: RenderOnChange, defaultValueCreator: Bindable => DateTime.Today.Month);

        public static readonly BindableProperty SelectedDateProperty = BindableProperty.Create(
            nameof(SelectedDate), typeof(DateTime), typeof(Calendar), propertyChanged: RenderOnChange, defaultValueCreator: Bindable => DateTime.Today);

        public static readonly BindableProperty EventIndicatorColorProperty = BindableProperty.Create(
            nameof(EventIndicatorColor), typeof(Color), typeof(Calendar), Color.Default, propertyChanged: RenderOnChange);

        public static readonly BindableProperty DaysTitleColorProperty = BindableProperty.Create(
            nameof(DaysTitleColor), typeof(Color), typeof(Calendar), Color.Default, propertyChanged: RenderOnChange);

        public static readonly BindableProperty OtherMonthDayColorProperty = BindableProperty.Create(
            nameof(OtherMonthDayColor), typeof(Color), typeof(Calendar), Color.Default, propertyChanged: RenderOnChange);

        public static readonly BindableProperty PrevMonthCommandProperty = BindableProperty.Create(
            nameof(PrevMonthCommand), typeof(ICommand), typeof(Calendar), null);

        public static readonly BindableProperty NextMonthCommandProperty = BindableProperty.Create(
            nameof(NextMonthCommand), typeof(ICommand), typeof(Calendar), null);

        // This stand-in has no swipe gestures; the settings are kept for their callers.
        public static readonly BindableProperty SwipeUpToHideEnabledProperty = BindableProperty.Create(
            nameof(SwipeUpToHideEnabled), typeof(bool), typeof(Calendar), true);

        public static readonly BindableProperty SwipeToChangeMonthEnabledProperty = BindableProperty.Create(
            nameof(SwipeToChangeMonthEnabled), typeof(bool), typeof(Calendar), true);

        /// <summary>
        /// Without a template the header stays empty, unlike the plugin, which shows its own month
        /// header when no HeaderSectionTemplate is set.
        /// </summary>
        public static readonly BindableProperty HeaderSectionTemplateProperty = BindableProperty.Create(
            nameof(HeaderSectionTemplate), typeof(DataTemplate), typeof(Calendar), null,
            propertyChanged: (Bindable, OldValue, NewValue) =>
                ((Calendar)Bindable)._Header.Content = (View)((DataTemplate)NewValue)?.CreateContent());
        #endregion

        #region Private Declaration
        private const int ShownDays = 42;
        private readonly ContentView _Header = new ContentView();
        private readonly Label[] _DayTitles = new Label[7];
        private readonly Button[] _Days = new Button[ShownDays];
        private readonly StackLayout _SelectedDayEvents = new StackLayout();
        #endregion

        #region Constructor
        public Calendar()
        {
            // The header's bindings read the calendar itself.
            this._Header.BindingContext = this;

            var MonthGrid = new Grid();
            for (int Column = 0; Column < 7; Column++)
                MonthGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            MonthGrid.Children.Add(this._Header, 0, 7, 0, 1);
            for (int Column = 0; Column < 7; Column++)
            {
                this._DayTitles[Column] = new Label { HorizontalTextAlignment = TextAlignment.Center };
                MonthGrid.Children.Add(this._DayTitles[Column], Column, 1);
            }
            for (int Index = 0; Index < ShownDays; Index++)
            {
                int DayIndex = Index;
                this._Days[Index] = new Button();
                this._Days[Index].Clicked += (Sender, Args) => this.SelectedDate = this.FirstShownDay().AddDays(DayIndex);
                MonthGrid.Children.Add(this._Days[Index], Index % 7, 2 + Index / 7);
            }

            var Root = new Grid();
            Root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            Root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            Root.Children.Add(MonthGrid, 0, 0);
            Root.Children.Add(this._SelectedDayEvents, 0, 1);
            this.Content = Root;

            this.PrevMonthCommand = new Command(() => this.ShowMonth(-1));
            this.NextMonthCommand = new Command(() => this.ShowMonth(1));
            this.Render();
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// The days that have events, each with its events (or null).
        /// </summary>
        public Dictionary<DateTime, ICollection> Events { get; } = new Dictionary<DateTime, ICollection>();

        public CultureInfo Culture
        {
            get { return (CultureInfo)GetValue(CultureProperty); }
            set { SetValue(CultureProperty, value); }
        }

        public int Year
        {
            get { return (int)GetValue(YearProperty); }
            set { SetValue(YearProperty, value); }
        }

        public int Month
        {
            get { return (int)GetValue(MonthProperty); }
            set { SetValue(MonthProperty, value); }
        }

        public DateTime SelectedDate
        {
            get { return (DateTime)GetValue(SelectedDateProperty); }
            set { SetValue(SelectedDateProperty, value); }
        }

        public Color EventIndicatorColor
        {
            get { return (Color)GetValue(EventIndicatorColorProperty); }
            set { SetValue(EventIndicatorColorProperty, value); }
        }

        public Color DaysTitleColor
        {
            get { return (Color)GetValue(DaysTitleColorProperty); }
            set { SetValue(DaysTitleColorProperty, value); }
        }

        public Color OtherMonthDayColor
        {
            get { return (Color)GetValue(OtherMonthDayColorProperty); }
            set { SetValue(OtherMonthDayColorProperty, value); }
        }

        public ICommand PrevMonthCommand
        {
            get { return (ICommand)GetValue(PrevMonthCommandProperty); }
            set { SetValue(PrevMonthCommandProperty, value); }
        }

        public ICommand NextMonthCommand
        {
            get { return (ICommand)GetValue(NextMonthCommandProperty); }
            set { SetValue(NextMonthCommandProperty, value); }
        }

        public bool SwipeUpToHideEnabled
        {
            get { return (bool)GetValue(SwipeUpToHideEnabledProperty); }
            set { SetValue(SwipeUpToHideEnabledProperty, value); }
        }

        public bool SwipeToChangeMonthEnabled
        {
            get { return (bool)GetValue(SwipeToChangeMonthEnabledProperty); }
            set { SetValue(SwipeToChangeMonthEnabledProperty, value); }
        }

        public DataTemplate HeaderSectionTemplate
        {
            get { return (DataTemplate)GetValue(HeaderSectionTemplateProperty); }
            set { SetValue(HeaderSectionTemplateProperty, value); }
        }
        #endregion

        #region Private Method
        /// <summary>
        /// Called after the Events have changed, to show them.
        /// </summary>
        private void OnEventsCollectionChanged(object sender, EventArgs e)
        {
            this.Render();
        }

        private void ShowMonth(int ByMonths)
        {
            DateTime Shown = new DateTime(this.Year, this.Month, 1).AddMonths(ByMonths);
            this.Year = Shown.Year;
            this.Month = Shown.Month;
        }

        /// <summary>
        /// The first day of the week that holds the first of the month.
        /// </summary>
        private DateTime FirstShownDay()
        {
            DateTime First = new DateTime(this.Year, this.Month, 1);
            int DaysBefore = ((int)First.DayOfWeek - (int)this.Culture.DateTimeFormat.FirstDayOfWeek + 7) % 7;
            return First.AddDays(-DaysBefore);
        }

        private static void RenderOnChange(BindableObject ByCalendar, object ByOldValue, object ByNewValue)
        {
            ((Calendar)ByCalendar).Render();
        }

        private void Render()
        {
            int FirstDayOfWeek = (int)this.Culture.DateTimeFormat.FirstDayOfWeek;
            for (int Column = 0; Column < 7; Column++)
            {
                this._DayTitles[Column].Text = this.Culture.DateTimeFormat.AbbreviatedDayNames[(FirstDayOfWeek + Column) % 7];
                this._DayTitles[Column].TextColor = this.DaysTitleColor;
            }

            DateTime Day = this.FirstShownDay();
            for (int Index = 0; Index < ShownDays; Index++, Day = Day.AddDays(1))
            {
                Button DayButton = this._Days[Index];
                DayButton.Text = Day.Day.ToString(this.Culture);
                DayButton.TextColor = Day.Month == this.Month ? Color.Default : this.OtherMonthDayColor;
                DayButton.FontAttributes = Day == this.SelectedDate.Date ? FontAttributes.Bold : FontAttributes.None;
                DayButton.BorderColor = this.EventIndicatorColor;
                // Only the days that are keys in Events get a frame. Here Events is a plain
                // Dictionary, so adding to it or removing from it redraws nothing until a bindable
                // property of the calendar changes. In the plugin, Events is an EventCollection,
                // and changing it redraws the calendar.
                DayButton.BorderWidth = this.Events.ContainsKey(Day) ? 1 : 0;
            }

            this._SelectedDayEvents.Children.Clear();
            if (this.Events.TryGetValue(this.SelectedDate.Date, out ICollection DayEvents) && DayEvents != null)
            {
                foreach (object Item in DayEvents)
                    this._SelectedDayEvents.Children.Add(new Label { Text = Item?.ToString() });
            }
        }
        #endregion
    }
}
