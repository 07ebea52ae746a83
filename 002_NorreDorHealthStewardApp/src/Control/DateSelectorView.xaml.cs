/*
 * Shows a month calendar as a grid of tappable day blocks and keeps it in step with a navigation
 * view that holds the displayed month. The navigation view's month drives RefreshCalendarBlock,
 * which puts the month's in-range days into six week rows. RefreshDateBlock then marks the
 * selected day, applies per-day styles that host code may override through ChangeDateBlockStyle,
 * and shows red dots for RedDotDateList. SelectedDate and the private _CurrentDate track the same
 * day: the property's validation hook copies each new value into _CurrentDate, while a tap sets
 * _CurrentDate first and then SelectedDate. Changing MinimumDate or MaximumDate clamps
 * SelectedDate and redraws.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp.Control
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DateSelectorView : ContentView
    {
        /// <summary>
        /// Two-way, so a tapped day flows back to the bound source. The validation callback does
        /// the selection work before the value is stored: it updates _CurrentDate and the displayed
        /// month. It rejects the value by returning false if conversion or that update throws.
        /// propertyChanged only raises SelectedDateChanged.
        /// </summary>
        public static readonly BindableProperty SelectedDateProperty = BindableProperty.Create(nameof(SelectedDate), typeof(DateTime), typeof(DateSelectorView), SqlDateTime.MinValue.Value.Date,
           defaultBindingMode: BindingMode.TwoWay,
           validateValue: (sender, value) =>
           {
               try
               {
                   // Time of day is dropped before comparing, so 10:30 on a day selects the same
                   // block as midnight of that day.
                   var date = Convert.ToDateTime(value);

                   (sender as DateSelectorView).ValidateSelectedDateChanged(date.Date);
               }
               catch
               {
                   return false;
               }
               return true;
           },
           propertyChanged: (sender, oldValue, newValue) =>
           {
               (sender as DateSelectorView).OnSelectedDateChanged();
           }
           );

        /// <summary>
        /// One-way: the host sets the upper bound, and each change forwards it to the navigation
        /// view and redraws the grid.
        /// </summary>
        public static readonly BindableProperty MaximumDateProperty = BindableProperty.Create(nameof(MaximumDate), typeof(DateTime), typeof(DateSelectorView), DateTime.MaxValue.Date,
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: (sender, oldValue, newValue) =>
            {
                (sender as DateSelectorView).OnMaximumDateChanged();
            }
            );

        /// <summary>
        /// Uses the same default as SelectedDate, so the initial selection never starts below the
        /// minimum.
        /// </summary>
        public static readonly BindableProperty MinimumDateProperty = BindableProperty.Create(nameof(MinimumDate), typeof(DateTime), typeof(DateSelectorView), SqlDateTime.MinValue.Value.Date,
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: (sender, oldValue, newValue) =>
            {
                (sender as DateSelectorView).OnMinimumDateDateChanged();
            }
            );

        public DateTime MaximumDate
        {
            get { return (DateTime)GetValue(MaximumDateProperty); }
            set { SetValue(MaximumDateProperty, value); }
        }
        public DateTime MinimumDate
        {
            get { return (DateTime)GetValue(MinimumDateProperty); }
            set { SetValue(MinimumDateProperty, value); }
        }

        public DateTime SelectedDate
        {
            get { return (DateTime)GetValue(SelectedDateProperty); }
            set { SetValue(SelectedDateProperty, value); }
        }

        /// <summary>
        /// Days that get a red dot. Assigning restyles the current blocks at once, and null clears
        /// every dot. An entry matches only if it equals a block's midnight date exactly.
        /// </summary>
        private IEnumerable<DateTime> _RedDotDateList = null;
        public IEnumerable<DateTime> RedDotDateList
        {
            get
            {
                return _RedDotDateList;
            }
            set
            {
                _RedDotDateList = value;
                RefreshDateBlock();
            }
        }



        public event EventHandler SelectedDateChanged;
        /// <summary>
        /// Lets host code replace the default colors of each day block during RefreshDateBlock.
        /// </summary>
        public event ChangeDateBlockStyleEventHandler ChangeDateBlockStyle;
        public event DateTimeValidatingEventHandler NavigationDateValidating;

        /// <summary>
        /// The selected day as the grid sees it. It can lead SelectedDate during a tap, so that
        /// validation finds no change.
        /// </summary>
        private DateTime _CurrentDate;

        /// <summary>
        /// Six week rows keyed 0 to 5, each holding seven blocks indexed by DayOfWeek, with Sunday
        /// at 0.
        /// </summary>
        private Dictionary<int, List<DateBlockView>> _WeekDateBlockList;
        /// <summary>
        /// The separator line under each week row. The line for row 5 is hidden when the month fits
        /// in five weeks.
        /// </summary>
        private Dictionary<int, BoxView> _WeekRowLineList;
        private Dictionary<DateTime, DateBlockStyle> _DateBlockStyleList;

        public DateSelectorView()
        {
            InitializeComponent();

            _WeekDateBlockList = new Dictionary<int, List<DateBlockView>>();
            _WeekRowLineList = new Dictionary<int, BoxView>();
            _DateBlockStyleList = new Dictionary<DateTime, DateBlockStyle>();

            // The grid must exist before any refresh, because RefreshCalendarBlock walks
            // _WeekDateBlockList and indexes _WeekRowLineList[5].
            InitializeCalendar();

            _CurrentDate = DateTime.Now.Date;
            // The month is set before the first refresh because RefreshCalendarBlock reads it from
            // the navigation view. The handlers are attached afterwards, so this initial setting
            // cannot reach DateNavigation_DateChanged.
            dateNavigationView.CurrentDate = _CurrentDate;
            RefreshCalendarBlock();

            dateNavigationView.DateChanged += DateNavigation_DateChanged;
            dateNavigationView.DateValidating += DateNavigation_DateValidating;
        }


        /// <summary>
        /// Row definitions are appended in the same order as the row indices used: a line at 0,
        /// weekday headers at 1, a line at 2, then for week w a block row at 3+2w and its line at
        /// 4+2w, ending at row 14.
        /// </summary>
        private void InitializeCalendar()
        {
            BoxView RowLine1 = CreateRowLine(0);


            //week row
            Grid_Calendar.RowDefinitions.Add(new RowDefinition { Height = new GridLength(Globals.GetScaleLengthSize(15)) });
            string[] weekNames = { "日", "一", "二", "三", "四", "五", "六" };
            for (int index = 0; index < weekNames.Length; index++)
            {
                StandardLabel WeekLabel = new StandardLabel();
                WeekLabel.Text = "週" + weekNames[index];
                WeekLabel.TextColor = Color.Black;
                WeekLabel.HorizontalOptions = LayoutOptions.Fill;
                WeekLabel.VerticalOptions = LayoutOptions.Fill;
                WeekLabel.HorizontalTextAlignment = TextAlignment.Center;
                WeekLabel.VerticalTextAlignment = TextAlignment.Center;
                WeekLabel.FontSize = Globals.GetScaleFontSize(14);

                // Columns 0 and 6 are Sunday and Saturday, matching the red that GetDateColor
                // gives weekend days.
                if (index == 0 || index == 6)
                {
                    WeekLabel.TextColor = Color.Red;
                }

                Grid.SetColumn(WeekLabel, index);
                Grid.SetRow(WeekLabel, 1);
                Grid_Calendar.Children.Add(WeekLabel);
            }

            BoxView RowLine2 = CreateRowLine(2);

            //date block
            for (int WeekRow = 0; WeekRow < 6; WeekRow++)
            {
                // Week 0 goes to grid row 3 and week 5 to grid row 13.
                int RowIndex = 3 + (WeekRow * 2);
                Grid_Calendar.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(Globals.GetScaleLengthSize(38)) });

                _WeekDateBlockList.Add(WeekRow, new List<DateBlockView>());
                for (int col = 0; col < 7; col++)
                {
                    DateBlockView blockView = new DateBlockView();
                    // Blocks start empty. A tap on an empty block is ignored.
                    blockView.Date = null;
                    TapGestureRecognizer tap = new TapGestureRecognizer();
                    tap.Tapped += OnDateBlockTapped;
                    blockView.GestureRecognizers.Add(tap);

                    Grid.SetRow(blockView, RowIndex);
                    Grid.SetColumn(blockView, col);
                    Grid_Calendar.Children.Add(blockView);
                    _WeekDateBlockList[WeekRow].Add(blockView);
                }

                BoxView RowLine = CreateRowLine(RowIndex + 1);
                _WeekRowLineList.Add(WeekRow, RowLine);
            }
        }

        /// <summary>
        /// Resets every block first, so days from the previous month do not linger. It then fills
        /// in the month currently shown by the navigation view.
        /// </summary>
        private void RefreshCalendarBlock()
        {
            _DateBlockStyleList.Clear();
            foreach (KeyValuePair<int, List<DateBlockView>> Week in _WeekDateBlockList)
            {
                foreach (DateBlockView Block in Week.Value)
                {
                    Block.Date = null;
                    Block.Selected = false;
                    Block.ShowRedDot = false;
                }
            }

            DateTime date = dateNavigationView.CurrentDate.Date;
            dateNavigationView.MaximumDate = this.MaximumDate;
            dateNavigationView.MinimumDate = this.MinimumDate;


            int year = date.Year;
            int mouth = date.Month;
            DateTime FirstDate = new DateTime(year, mouth, 1);
            DateTime LastDate = FirstDate.AddMonths(1).AddDays(-1);

            Calendar calendar = CultureInfo.CurrentCulture.Calendar;
            // Week numbers use Sunday as the first day of the week. Subtracting the first day's
            // week gives the row. Both dates lie in the same year, so the difference stays small.
            int FirstWeek_Index = calendar.GetWeekOfYear(FirstDate, CalendarWeekRule.FirstDay, DayOfWeek.Sunday);
            int LastWeek_Index = calendar.GetWeekOfYear(LastDate, CalendarWeekRule.FirstDay, DayOfWeek.Sunday);

            // Example: a 31-day month starting on a Saturday puts day 1 alone in row 0, days 2 to
            // 8 in row 1, and days 30 and 31 in row 5, so MaxWeekRow is 6.
            int MaxWeekRow = LastWeek_Index - FirstWeek_Index + 1;

            Dictionary<int, List<DateTime>> WeekDateInfo = new Dictionary<int, List<DateTime>>();

            for (DateTime Day = FirstDate; Day <= LastDate; Day = Day.AddDays(1))
            {
                // Days outside the bounds are skipped. Their blocks stay empty and cannot be
                // tapped.
                if (MinimumDate.Date <= Day)
                {
                    if (Day <= MaximumDate.Date)
                    {
                        int weekIndex = calendar.GetWeekOfYear(Day, CalendarWeekRule.FirstDay, DayOfWeek.Sunday) - FirstWeek_Index;
                        if (WeekDateInfo.ContainsKey(weekIndex) == false)
                            WeekDateInfo[weekIndex] = new List<DateTime>();
                        WeekDateInfo[weekIndex].Add(Day);
                    }
                }
            }

            for (int WeekRow = 0; WeekRow < MaxWeekRow; WeekRow++)
            {
                if (WeekDateInfo.ContainsKey(WeekRow) && _WeekDateBlockList.ContainsKey(WeekRow))
                {
                    List<DateTime> days = WeekDateInfo[WeekRow];
                    List<DateBlockView> WeekDateBlockView = _WeekDateBlockList[WeekRow];
                    foreach (var Day in days)
                    {
                        // The column is DayOfWeek. If day 1 is a Wednesday it lands at row 0,
                        // column 3, and day 5 (a Sunday) lands at row 1, column 0.
                        int dayIndex = (int)Day.DayOfWeek;
                        DateBlockView blockView = WeekDateBlockView[dayIndex];
                        blockView.Date = Day;
                        blockView.DateTextColor = GetDateColor(Day);
                    }
                }
            }


            // Shows the sixth row's line only when the month spans six weeks, as in the Saturday
            // example where the week difference is 5.
            _WeekRowLineList[5].IsVisible = LastWeek_Index - FirstWeek_Index >= 5;



            RefreshDateBlock();
        }

        /// <summary>
        /// Restyles the blocks without moving any dates. It runs after any change to the selection
        /// or to the red-dot list.
        /// </summary>
        private void RefreshDateBlock()
        {
            foreach (KeyValuePair<int, List<DateBlockView>> Week in _WeekDateBlockList)
            {
                foreach (DateBlockView Block in Week.Value)
                {
                    if (!Block.Date.HasValue)
                        continue;

                    // Compares with _CurrentDate, not SelectedDate, because this runs during
                    // validation, before the property holds the new value.
                    Block.Selected = Block.Date == _CurrentDate;

                    {
                        // Builds a default style first. ChangeDateBlockStyle handlers may then
                        // overwrite it before it is applied to the block.
                        DateBlockStyle style = new DateBlockStyle();
                        style.BackColor = Color.Transparent;
                        style.ForeColor = GetDateColor(Block.Date.Value);
                        style.SelectedBackColor = Color.Transparent;
                        style.SelectedForeColor = Color.White;
                        OnChangeDateBlockStyle(Block.Date.Value, style);
                        Block.SetStyle(style);
                    }

                    Block.ShowRedDot = false;
                    if (_RedDotDateList != null)
                    {
                        Block.ShowRedDot = _RedDotDateList.Any(x => x == Block.Date);
                    }




                }
            }
        }

        /// <summary>
        /// Called from SelectedDate's validation callback, so it works from _CurrentDate rather
        /// than the not yet stored property.
        /// </summary>
        private void ValidateSelectedDateChanged(DateTime ByDate)
        {
            if (ByDate != _CurrentDate)
            {
                DateTime oldDate = _CurrentDate;
                _CurrentDate = ByDate;

                // Within the same month only the selection mark moves. Otherwise the navigation
                // view moves to the new month, and the grid is rebuilt when that view raises
                // DateChanged.
                if (oldDate.Year == ByDate.Year && oldDate.Month == ByDate.Month)
                {
                    RefreshDateBlock();
                }
                else
                {
                    dateNavigationView.CurrentDate = _CurrentDate;
                }
            }
            else
            {
                // Reached when _CurrentDate already held the date, as after a tap or a repeated
                // value. The navigation view is realigned if it shows another month, for example
                // after the user browsed away.
                if (dateNavigationView.CurrentDate.Year != ByDate.Year || dateNavigationView.CurrentDate.Month != ByDate.Month)
                {
                    dateNavigationView.CurrentDate = ByDate;
                }
            }
        }

        /// <summary>
        /// Raised from propertyChanged, after the new value has been stored.
        /// </summary>
        private void OnSelectedDateChanged()
        {
            if (SelectedDateChanged != null)
            {
                SelectedDateChanged(this, EventArgs.Empty);
            }
        }

        private void OnMaximumDateChanged()
        {
            dateNavigationView.MaximumDate = MaximumDate;
            // Clamping goes through SelectedDate's validation, which only restyles the blocks when
            // the month stays, so the calendar is redrawn either way to hide newly out-of-range days.
            if (SelectedDate > MaximumDate)
            {
                SelectedDate = MaximumDate;
                RefreshCalendarBlock();
            }
            else
            {
                RefreshCalendarBlock();
            }
        }

        private void OnMinimumDateDateChanged()
        {
            // Mirrors OnMaximumDateChanged for the lower bound. Clamping goes through
            // SelectedDate's validation, and the grid is redrawn either way.
            dateNavigationView.MinimumDate = MinimumDate;
            if (SelectedDate < MinimumDate)
            {
                SelectedDate = MinimumDate;
                RefreshCalendarBlock();
            }
            else
            {
                RefreshCalendarBlock();
            }
        }

        /// <summary>
        /// Copies the five values from the args onto the style only if a handler sets Handled.
        /// Without that, the defaults stay in place.
        /// </summary>
        private void OnChangeDateBlockStyle(DateTime ByDate, DateBlockStyle ByStyle)
        {
            if (ChangeDateBlockStyle != null)
            {
                ChangeDateBlockStyleEventArgs args = new ChangeDateBlockStyleEventArgs(ByDate, ByStyle);
                ChangeDateBlockStyle(this, args);

                if (args.Handled)
                {
                    ByStyle.BackColor = args.BackColor;
                    ByStyle.ForeColor = args.ForeColor;
                    ByStyle.SelectedBackColor = args.SelectedBackColor;
                    ByStyle.SelectedForeColor = args.SelectedForeColor;
                    ByStyle.SelectedBackgroundImage = args.SelectedBackgroundImage;
                }
            }
        }

        /// <summary>
        /// Sets _CurrentDate before SelectedDate, so the validation call finds no change and skips
        /// its own refresh. The explicit RefreshDateBlock that follows moves the selection mark.
        /// </summary>
        private void OnDateBlockTapped(object sender, EventArgs e)
        {
            DateBlockView block = sender as DateBlockView;
            // Empty blocks are padding or out-of-range days.
            if (block.Date == null)
            {
                return;
            }
            _CurrentDate = block.Date.Value;
            SelectedDate = block.Date.Value;
            RefreshDateBlock();
        }



        /// <summary>
        /// Appends one thin row and places a light-gray line spanning all seven columns at
        /// ByRowIndex. Callers keep that index equal to the row just appended.
        /// </summary>
        private BoxView CreateRowLine(int ByRowIndex)
        {
            double LineSize = Globals.GetScaleLengthSize(1);
            Grid_Calendar.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(LineSize) });
            BoxView line = new BoxView
            {
                HeightRequest = 1,
                Color = Color.LightGray,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetRow(line, ByRowIndex);
            Grid.SetColumn(line, 0);
            Grid.SetColumnSpan(line, 7);
            Grid_Calendar.Children.Add(line);
            return line;
        }

        private Color GetDateColor(DateTime ByDate)
        {
            DayOfWeek week = ByDate.DayOfWeek;
            // Weekends are checked first, so a today that falls on a weekend stays red, not blue.
            if (week == DayOfWeek.Sunday || week == DayOfWeek.Saturday)
            {
                return Color.Red;
            }

            if (ByDate == DateTime.Now.Date)
            {
                return Color.Blue;
            }
            return Color.Black;
        }

        /// <summary>
        /// Any month change in the navigation view rebuilds the whole grid.
        /// </summary>
        private void DateNavigation_DateChanged(object sender, EventArgs e)
        {
            RefreshCalendarBlock();
        }

        private void DateNavigation_DateValidating(object sender, DateNavigationView.DateTimeValidatingEventArgs e)
        {
            if (NavigationDateValidating != null)
            {
                // Passes the navigation view's args object on unchanged, so whatever a host
                // handler sets lands on the same instance that view raised.
                NavigationDateValidating(this, e);
            }
        }
    }
}
