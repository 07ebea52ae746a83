/*
 * Fetches weather and air-quality data from the web API for a country and a position, sending the
 * current user's token, and maps an AQI value to a face icon as an SVG image source.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using DralaTix;
using DralaTix.Net;

using FFImageLoading.Svg.Forms;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using Xamarin.Essentials;

namespace NorreDor.HealthStewardApp.Services
{
    public static class WeatherAirServices
    {
        #region Public Methods


        public static async Task<DataResponse<List<WeatherResponseViewModel>>> GetWeather(string ByCountry, Location ByLocation)
        {
            var _Client = new WebApiClient();
            var _Data = new WeatherAirRequestViewModel();
            _Data.CurrentDateTime = DateTime.Now;
            _Data.Country = ByCountry;
            // Without a location the request goes out with only the country and time, leaving the
            // coordinates at their defaults.
            if (ByLocation != null)
            {
                _Data.Latitude = ByLocation.Latitude;
                _Data.Longitude = ByLocation.Longitude;
            }

            var _Request = _Client.CreateDataRequest(App.CurrentUser.Token, _Data);
            var _Result = await _Client.PostAsync<List<WeatherResponseViewModel>>(ApiLocation.Weather, _Request);
            return _Result;
        }

        public static async Task<DataResponse<AirQuantityResponseViewModel>> GetAirQuantity(string ByCountry, DateTime ByDateTime, Location ByLocation)
        {
            var _Client = new WebApiClient();
            var _Data = new WeatherAirRequestViewModel();
            _Data.CurrentDateTime = ByDateTime;
            _Data.Country = ByCountry;
            // ByLocation is read with no null check here, unlike GetWeather, so callers must pass
            // a position.
            _Data.Latitude = ByLocation.Latitude;
            _Data.Longitude = ByLocation.Longitude;

            var _Request = _Client.CreateDataRequest(App.CurrentUser.Token, _Data);
            var _Result = await _Client.PostAsync<AirQuantityResponseViewModel>(ApiLocation.AirQuantity, _Request);
            return _Result;
        }

        public static SvgImageSource GetAqiImage(double ByAQI)
		{
			string _Picture;

			// Bands are ≤50, 51–100, 101–150, 151–200 and 201–300, each with its own face; the
			// else branch takes whatever no band matched, such as 350.
			if (ByAQI <= 50)
			{
				_Picture = "face_excellent_b_l_colored";
			}
			else if (51 <= ByAQI && ByAQI <= 100)
			{
				_Picture = "face_good_b_l_colored";
			}
			else if (101 <= ByAQI && ByAQI <= 150)
			{
				_Picture = "face_b_l_colored";
			}
			else if (151 <= ByAQI && ByAQI <= 200)
			{
				_Picture = "face_bad_b_l_colored";
			}
			else if (201 <= ByAQI && ByAQI <= 300)
			{
				_Picture = "face_horrible_b_l_purple";
			}
			else
			{
				_Picture = "face_horrible_b_l_colored";
			}

			return (SvgImages.CreateImageSource(_Picture));
		}

        #endregion
    }
}
