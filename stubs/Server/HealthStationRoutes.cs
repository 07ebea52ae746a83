// Part of the stand-in web API (see StewardServer.cs): the routes of the health-station finder
// (api/HealthStation/…): the areas, the stations of an area and service, and a station's details,
// from the records of "HealthStations".
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;

namespace HealthSteward.Server
{
    public static class HealthStationRoutes
    {
        private const string AllAreas = "全部";

        /// <summary>
        /// The stations of the area (全部: every area) whose Services name the service (None: any),
        /// as list items (HealthStationItemResponseViewModel).
        /// </summary>
        [ApiRoute("api/HealthStation", Open = true)]
        public static Reply List(Call ByCall)
        {
            var Request = ByCall.DataAs<HealthStationItemsRequestViewModel>() ?? new HealthStationItemsRequestViewModel();
            return Reply.Ok(ByCall.Store.Find("HealthStations")
                .Where(x => string.IsNullOrEmpty(Request.Area) || Request.Area == AllAreas || (string)x["Area"] == Request.Area)
                .Where(x => Request.ServiceItem == HealthStationServiceItem.None
                    || (x["Services"] as JArray ?? new JArray()).Any(Service => (string)Service == Request.ServiceItem.ToString()))
                .Select(x => new JObject
                {
                    ["RowId"] = x["RowId"],
                    ["Name"] = x["Name"],
                    ["Address"] = x["Address"],
                    ["ServiceItems"] = x["ServiceItems"],
                    ["LocationId"] = x["LocationId"]
                }).ToList());
        }

        [ApiRoute("api/HealthStation/Detail", Open = true)]
        public static Reply Detail(Call ByCall)
        {
            var Station = ByCall.Store.Find("HealthStations", x => (string)x["RowId"] == ByCall.DataAs<string>()).FirstOrDefault();
            return Station == null ? Reply.Fail(HttpStatusCode.NotFound, "查不到資料") : Reply.Ok(Station);
        }

        /// <summary>
        /// The areas that have stations, in the order first met.
        /// </summary>
        [ApiRoute("api/HealthStation/Area", Open = true)]
        public static Reply Area(Call ByCall)
        {
            return Reply.Ok(ByCall.Store.Find("HealthStations").Select(x => (string)x["Area"]).Distinct().ToList());
        }
    }
}
