using NorreDor.HealthSteward.ViewModels;

namespace NorreDor.HealthStewardApp.ViewModels
{
    /// <summary>
    /// A calendar event, with the calendar tab that shows it.
    /// </summary>
    public class CalendarEventViewModel : CalendarEventResponseViewModel
    {
        public CalendarTabContentView CalendarTabContentView { get; set; }
    }
}
