using Newtonsoft.Json;
using NorreDor.HealthStewardApp;
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace DralaTix.Net
{
    /// <summary>
    /// Posts a DataRequest as JSON to a route of the app's web API and reads the DataResponse that
    /// comes back. The route is the [Description] of the ApiLocation member; the base address is
    /// the STEWARD_API_URL setting, else Globals.GetWebSiteUrl().
    /// </summary>
    public class WebApiClient
    {
        /// <summary>
        /// The Code of a response that the server never gave (no answer, or no envelope in it).
        /// </summary>
        private const int NoAnswerCode = -1;

        /// <summary>
        /// How long a request may take, in milliseconds.
        /// </summary>
        public int Timeout { get; set; } = 100 * 1000;

        private static string BaseAddress
        {
            get
            {
                string Result = Environment.GetEnvironmentVariable("STEWARD_API_URL");
                if (String.IsNullOrEmpty(Result))
                {
                    Result = Globals.GetWebSiteUrl();
                }
                return Result.TrimEnd('/');
            }
        }

        public string GetUrl(ApiLocation ByLocation)
        {
            return BaseAddress + "/" + ByLocation.Description();
        }

        /// <summary>
        /// Where the pictures the API names by relative path are found.
        /// </summary>
        public static string GetPictureUrl()
        {
            return BaseAddress + "/";
        }

        public DataRequest<T> CreateDataRequest<T>(T ByData)
        {
            return new DataRequest<T>() { Data = ByData };
        }

        public DataRequest<T> CreateDataRequest<T>(string ByToken, T ByData)
        {
            return new DataRequest<T>() { Token = ByToken, Data = ByData };
        }

        public Task<DataResponse<T>> PostAsync<T>(ApiLocation ByLocation, DataRequest ByRequest)
        {
            return SendAsync<DataResponse<T>>(ByLocation, ByRequest);
        }

        public Task<DataResponse> PostAsync(ApiLocation ByLocation, DataRequest ByRequest)
        {
            return SendAsync<DataResponse>(ByLocation, ByRequest);
        }

        /// <summary>
        /// A server that is down or too slow gives a response too: ServiceUnavailable or
        /// RequestTimeout, with NoAnswerCode and the reason as its message.
        /// </summary>
        private async Task<TResponse> SendAsync<TResponse>(ApiLocation ByLocation, DataRequest ByRequest) where TResponse : DataResponse, new()
        {
            try
            {
                using (var Client = new HttpClient() { Timeout = TimeSpan.FromMilliseconds(Timeout) })
                using (var Content = new StringContent(JsonConvert.SerializeObject(ByRequest), Encoding.UTF8, "application/json"))
                using (var Response = await Client.PostAsync(GetUrl(ByLocation), Content))
                {
                    string Body = await Response.Content.ReadAsStringAsync();
                    TResponse Result = null;
                    try
                    {
                        Result = JsonConvert.DeserializeObject<TResponse>(Body);
                    }
                    catch (JsonException)
                    {
                    }
                    if (Result == null)
                    {
                        Result = new TResponse() { Code = NoAnswerCode, Message = Response.ReasonPhrase };
                    }
                    Result.StatusCode = Response.StatusCode;
                    return Result;
                }
            }
            catch (TaskCanceledException)
            {
                return new TResponse() { StatusCode = HttpStatusCode.RequestTimeout, Code = NoAnswerCode, Message = "伺服器沒有在時限內回應" };
            }
            catch (HttpRequestException ByException)
            {
                return new TResponse() { StatusCode = HttpStatusCode.ServiceUnavailable, Code = NoAnswerCode, Message = "無法連線到伺服器：" + ByException.Message };
            }
        }
    }
}
