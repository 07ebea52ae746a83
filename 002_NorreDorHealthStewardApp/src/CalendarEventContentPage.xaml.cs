using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using NorreDor.HealthSteward;
using NorreDor.HealthStewardApp.ViewModels;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// A calendar event to add or change: its name, day, times, reminder, place and remark. 儲存
    /// saves it through the calendar tab, which then shows the day again, and goes back.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CalendarEventContentPage : StandardButtonPage
    {
        private readonly CalendarTabContentView _CalendarTabContentView;
        private readonly CalendarEventViewModel _ViewModel;
        // CalendarReminderTime names one value twice (Now, AtEventTime): each value is offered once.
        private readonly List<CalendarReminderTime> _ReminderTimes = Enum.GetValues(typeof(CalendarReminderTime)).Cast<CalendarReminderTime>().Distinct().ToList();

        public CalendarEventContentPage(CalendarTabContentView ByCalendarTabContentView, CalendarEventViewModel ByViewModel)
        {
            InitializeComponent();
            _CalendarTabContentView = ByCalendarTabContentView;
            _ViewModel = ByViewModel;

            string Kind = ByViewModel.Category == CalendarEventCategory.ToDo ? "待辦" : "排程";
            Title = (string.IsNullOrEmpty(ByViewModel.RowId) ? "新增" : "編輯") + Kind;
            ButtonText = "儲存";

            // A new event starts at the next whole hour and lasts an hour.
            if (string.IsNullOrEmpty(ByViewModel.RowId))
            {
                var Begin = TimeSpan.FromHours(Math.Min(DateTime.Now.Hour + 1, 22));
                ByViewModel.DatetimeBegin = ByViewModel.EventDate.Date + Begin;
                ByViewModel.DatetimeEnd = ByViewModel.DatetimeBegin.AddHours(1);
            }
            Picker_Reminder.ItemsSource = _ReminderTimes.Select(x => x.Description()).ToList();
            Picker_Reminder.SelectedIndex = _ReminderTimes.IndexOf(ByViewModel.ReminderTime);
            TimePicker_Begin.Time = ByViewModel.DatetimeBegin.TimeOfDay;
            TimePicker_End.Time = ByViewModel.DatetimeEnd.TimeOfDay;
            BindingContext = ByViewModel;
        }

        protected override async Task DoWork()
        {
            if (string.IsNullOrWhiteSpace(_ViewModel.Name))
            {
                await ShowMessage("請輸入名稱");
                return;
            }
            if (TimePicker_End.Time < TimePicker_Begin.Time)
            {
                await ShowMessage("結束時間不可早於開始時間");
                return;
            }
            _ViewModel.ReminderTime = Picker_Reminder.SelectedIndex < 0 ? CalendarReminderTime.None : _ReminderTimes[Picker_Reminder.SelectedIndex];
            _ViewModel.DatetimeBegin = _ViewModel.EventDate.Date + TimePicker_Begin.Time;
            _ViewModel.DatetimeEnd = _ViewModel.EventDate.Date + TimePicker_End.Time;

            await _CalendarTabContentView.SaveData(_ViewModel);
            await Navigation.PopAsync();
        }
    }
}
