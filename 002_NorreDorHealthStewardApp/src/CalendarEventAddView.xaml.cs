using System;
using NorreDor.HealthSteward;
using Xamarin.Forms.Xaml;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// The calendar tab's add menu (shown as the home page's AlertView): the kind of event to add,
    /// which the tab then opens in CalendarEventContentPage.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CalendarEventAddView : Control.StandardFrame
    {
        private readonly CalendarTabContentView _CalendarTabContentView;

        public CalendarEventAddView(CalendarTabContentView ByCalendarTabContentView)
        {
            InitializeComponent();
            _CalendarTabContentView = ByCalendarTabContentView;
        }

        private void OnScheduleClicked(object sender, EventArgs e)
        {
            _CalendarTabContentView.AddEvent(CalendarEventCategory.Schedule);
        }

        private void OnToDoClicked(object sender, EventArgs e)
        {
            _CalendarTabContentView.AddEvent(CalendarEventCategory.ToDo);
        }
    }
}
