// A stand-in of the app's web API (the real one is not to be had), written for this project:
// an ASP.NET Core minimal API on 127.0.0.1 that answers the app's routes (the [Description] of
// each ApiLocation member) in the DataResponse envelope that the app's WebApiClient reads: the
// HTTP status, and a JSON body {Code, Message, Data}. Its records start from a JSON data file
// (see Store) and live in memory, kept in a file after each answer (see Store.Save); every answer
// comes from them or from what was posted.
// Start(dataFile, url) runs it in the calling process (the host and the tests); Program runs it
// alone.
using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace HealthSteward.Server
{
    public sealed class StewardServer : IDisposable
    {
        private readonly WebApplication _Application;

        public Store Store { get; }

        /// <summary>
        /// The address the server listens on, e.g. http://127.0.0.1:41234.
        /// </summary>
        public string Address { get; }

        private StewardServer(WebApplication ByApplication, Store ByStore)
        {
            _Application = ByApplication;
            Store = ByStore;
            Address = ByApplication.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First();
        }

        /// <summary>
        /// Loads the data file and listens on the url (127.0.0.1; port 0 takes a free port).
        /// </summary>
        public static StewardServer Start(string ByDataFile, string ByUrl = "http://127.0.0.1:0")
        {
            var Records = Store.Load(ByDataFile);
            var Builder = WebApplication.CreateSlimBuilder();
            Builder.Logging.ClearProviders();
            Builder.WebHost.UseUrls(ByUrl);
            var Application = Builder.Build();
            foreach (var LoopRoute in Routes.All)
            {
                var Route = LoopRoute.Value;
                Application.MapPost("/" + LoopRoute.Key, (HttpContext Context) => AnswerAsync(Context, Records, Route));
            }
            Application.StartAsync().GetAwaiter().GetResult();
            return new StewardServer(Application, Records);
        }

        private static async Task AnswerAsync(HttpContext ByContext, Store ByStore, Route ByRoute)
        {
            Reply Reply;
            try
            {
                string Body = await new System.IO.StreamReader(ByContext.Request.Body).ReadToEndAsync();
                var Request = string.IsNullOrWhiteSpace(Body) ? new JObject() : JObject.Parse(Body);
                // A token-only request (CreateDataRequest(token)) carries the token as its Data.
                string Token = (string)Request["Token"];
                if (Token == null && Request["Data"]?.Type == JTokenType.String && ByStore.Session((string)Request["Data"]) != null)
                {
                    Token = (string)Request["Data"];
                }
                var Call = new Call(ByStore, Token, Request["Data"], ByContext.Request.Headers);
                Reply = ByRoute.NeedsAccount && Call.Account == null ? Reply.Unauthorized() : ByRoute.Handler(Call);
                ByStore.Save();
            }
            catch (JsonException ByException)
            {
                Reply = Reply.Fail(HttpStatusCode.BadRequest, ByException.Message);
            }
            ByContext.Response.StatusCode = (int)Reply.Status;
            if (Reply.Body != null)
            {
                await ByContext.Response.Body.WriteAsync(Reply.Body);
                return;
            }
            ByContext.Response.ContentType = "application/json; charset=utf-8";
            await ByContext.Response.WriteAsync(JsonConvert.SerializeObject(new { Reply.Code, Reply.Message, Reply.Data }));
        }

        public void Dispose()
        {
            _Application.StopAsync().GetAwaiter().GetResult();
            _Application.DisposeAsync().AsTask().GetAwaiter().GetResult();
        }
    }
}
