// Part of the stand-in web API (see StewardServer.cs): the routes of weather and air quality
// (api/WeatherAir/…). "WeatherForecasts" holds each area's (Country) forecast periods as a day
// from today (Day) and hours (BeginHour, Hours), dated here from the asked time; "AirQualities"
// holds the readings of the air stations, of which the nearest one answers.
using System;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using NorreDor.HealthSteward.ViewModels;

namespace HealthSteward.Server
{
    public static class WeatherAirRoutes
    {
        /// <summary>
        /// The forecast periods of the area (WeatherResponseViewModel), dated from CurrentDateTime.
        /// </summary>
        [ApiRoute("api/WeatherAir/Weather")]
        public static Reply Weather(Call ByCall)
        {
            var Request = ByCall.DataAs<WeatherAirRequestViewModel>() ?? new WeatherAirRequestViewModel();
            return Reply.Ok(ByCall.Store.Find("WeatherForecasts", x => (string)x["Country"] == Request.Country).Select(x =>
            {
                var Begin = Request.CurrentDateTime.Date.AddDays((int)x["Day"]).AddHours((int)x["BeginHour"]);
                var Period = new JObject { ["BeginDateTime"] = Begin, ["EndDateTime"] = Begin.AddHours((int)x["Hours"]) };
                foreach (var Name in new[] { "Wx", "Temperature", "MinTemperature", "MaxTemperature", "Humidity", "Rain", "WindDirection", "WindLevel" })
                {
                    Period[Name] = x[Name];
                }
                return Period;
            }).ToList());
        }

        /// <summary>
        /// The readings of the air station nearest to the asked position (AirQuantityResponseViewModel).
        /// </summary>
        [ApiRoute("api/WeatherAir/AirQuantity")]
        public static Reply AirQuantity(Call ByCall)
        {
            var Request = ByCall.DataAs<WeatherAirRequestViewModel>() ?? new WeatherAirRequestViewModel();
            var Nearest = ByCall.Store.Find("AirQualities")
                .OrderBy(x => Math.Pow((double)x["Latitude"] - Request.Latitude, 2) + Math.Pow((double)x["Longitude"] - Request.Longitude, 2))
                .FirstOrDefault();
            return Nearest == null ? Reply.Fail(HttpStatusCode.NotFound, "查無空氣品質資料") : Reply.Ok(Nearest);
        }
    }
}
