// Part of the stand-in web API (see StewardServer.cs): the routes of the calendar tab
// (api/Calendar/…): the days of a range that hold events, a day's events, one event, saving an
// event and its finished mark. Events are the records of "CalendarEvents" whose AccountRowId is
// the account's.
using System;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;

namespace HealthSteward.Server
{
    public static class CalendarRoutes
    {
        /// <summary>
        /// The events of the day (Data: CalendarItemRequestViewModel), by their begin time.
        /// </summary>
        [ApiRoute("api/Calendar")]
        public static Reply List(Call ByCall)
        {
            var Request = ByCall.DataAs<CalendarItemRequestViewModel>() ?? new CalendarItemRequestViewModel();
            return Reply.Ok(Events(ByCall).Where(x => ((DateTime)x["EventDate"]).Date == Request.Date.Date)
                .OrderBy(x => (DateTime)x["DatetimeBegin"]).ToList());
        }

        /// <summary>
        /// The days from DateBegin to DateEnd that hold an event.
        /// </summary>
        [ApiRoute("api/Calendar/EventDateList")]
        public static Reply DateList(Call ByCall)
        {
            var Request = ByCall.DataAs<CalendarBlocksRequestViewModel>() ?? new CalendarBlocksRequestViewModel();
            return Reply.Ok(Events(ByCall).Select(x => ((DateTime)x["EventDate"]).Date)
                .Where(x => x >= Request.DateBegin.Date && x <= Request.DateEnd.Date).Distinct().OrderBy(x => x).ToList());
        }

        [ApiRoute("api/Calendar/Event")]
        public static Reply Event(Call ByCall)
        {
            string RowId = ByCall.DataAs<CalendarEventRequestViewModel>()?.RowId;
            var Event = Events(ByCall).FirstOrDefault(x => (string)x["RowId"] == RowId);
            return Event == null ? Reply.Fail(HttpStatusCode.NotFound, "查無此行程") : Reply.Ok(Event);
        }

        /// <summary>
        /// Adds the event (no RowId yet) or changes the account's event of that RowId.
        /// </summary>
        [ApiRoute("api/Calendar/Save")]
        public static Reply Save(Call ByCall)
        {
            var Request = ByCall.DataAs<CalendarEventSaveRequestViewModel>();
            if (Request == null || string.IsNullOrEmpty(Request.Name))
            {
                return Reply.Fail(HttpStatusCode.BadRequest, "請輸入行程名稱");
            }
            var Record = JObject.FromObject(Request);
            Record["AccountRowId"] = ByCall.Account["AccountRowId"];
            if (string.IsNullOrEmpty(Request.RowId))
            {
                Record["RowId"] = Guid.NewGuid().ToString();
                ByCall.Store.Add("CalendarEvents", Record);
                return Reply.Ok();
            }
            int Changed = ByCall.Store.Update("CalendarEvents", x => Mine(ByCall, x) && (string)x["RowId"] == Request.RowId, x => x.Merge(Record));
            return Changed == 0 ? Reply.Fail(HttpStatusCode.NotFound, "查無此行程") : Reply.Ok();
        }

        /// <summary>
        /// Marks the account's event finished, or not.
        /// </summary>
        [ApiRoute("api/Calendar/StatusSave")]
        public static Reply StatusSave(Call ByCall)
        {
            var Request = ByCall.DataAs<CalendarItemStatusRequestViewModel>();
            var Status = Request != null && Request.IsFinished ? CalendarEventStatus.Finish : CalendarEventStatus.None;
            int Changed = ByCall.Store.Update("CalendarEvents", x => Mine(ByCall, x) && (string)x["RowId"] == Request?.RowId, x => x["Status"] = (int)Status);
            return Changed == 0 ? Reply.Fail(HttpStatusCode.NotFound, "查無此行程") : Reply.Ok();
        }

        private static bool Mine(Call ByCall, JObject ByEvent)
        {
            return (string)ByEvent["AccountRowId"] == (string)ByCall.Account["AccountRowId"];
        }

        private static System.Collections.Generic.List<JObject> Events(Call ByCall)
        {
            return ByCall.Store.Find("CalendarEvents", x => Mine(ByCall, x));
        }
    }
}
