/*
 * Tests run WebApiClient against the fixture's server and against a port where no server listens.
 * Each request goes through CreateDataRequest, which wraps the view model, with or without a
 * token, and PostAsync, which returns a DataResponse holding the HTTP status, the envelope code
 * and the typed data. The tests check a successful login, that logout makes a token invalid, and
 * how a failed connection is reported.
 */
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using DralaTix.Net;
using NorreDor.HealthSteward;
using NorreDor.HealthSteward.ViewModels;
using NorreDor.HealthStewardApp;
using Xunit;

namespace HealthSteward.Tests.App
{
    [Collection(AppCollection.Name)]
    public class WebApiClientTests
    {
        private readonly AppCollection.Phone _Phone;

        public WebApiClientTests(AppCollection.Phone ByPhone)
        {
            _Phone = ByPhone;
            // Set again before every test, which undoes the closed-port address that the last test
            // leaves behind.
            System.Environment.SetEnvironmentVariable("STEWARD_API_URL", ByPhone.Server.Address);
        }

        /// <summary>
        /// Uses a new client for each call, so no state from another client's requests reaches it.
        /// </summary>
        private static Task<DataResponse<LoginResponseViewModel>> LoginAsync(string ByAccount, string ByPasscode)
        {
            var Client = new WebApiClient();
            return Client.PostAsync<LoginResponseViewModel>(ApiLocation.Login, Client.CreateDataRequest(new LoginRequestViewModel { Account = ByAccount, Passcode = ByPasscode }));
        }

        [Fact]
        public async Task PostedLoginIsAnsweredInTheEnvelopeWithAToken()
        {
            var Response = await LoginAsync("family", "family123");

            Assert.Equal(HttpStatusCode.OK, Response.StatusCode);
            // The envelope code is checked separately from the HTTP status, because a 200 answer
            // can still carry a failure code.
            Assert.Equal(DataResponseStatus.Default.Success.Code, Response.Code);
            Assert.False(string.IsNullOrEmpty(Response.Data.Token));
        }

        [Fact]
        public async Task TokenOfALoggedOutSessionIsUnauthorized()
        {
            var Client = new WebApiClient();
            string Token = (await LoginAsync("personal", "personal123")).Data.Token;
            // This one request is built once and sent twice, before and after logout, so only the
            // session state changes between the two sends.
            var Validation = Client.CreateDataRequest(Token, new ValidationTokenViewModel());

            Assert.Equal(HttpStatusCode.OK, (await Client.PostAsync<LoginResponseViewModel>(ApiLocation.ValidationToken, Validation)).StatusCode);
            await Client.PostAsync(ApiLocation.Logout, Client.CreateDataRequest(Token, new LoginRequestViewModel()));
            var Response = await Client.PostAsync<LoginResponseViewModel>(ApiLocation.ValidationToken, Validation);

            Assert.Equal(HttpStatusCode.Unauthorized, Response.StatusCode);
            // An unauthorized answer carries no data, so callers must check the status before
            // reading Data.
            Assert.Null(Response.Data);
        }

        [Fact]
        public async Task ServerThatIsDownGivesAnUnsuccessfulResponse()
        {
            // Port 0 makes the system pick a free port. Stopping the listener at once leaves a
            // port that nothing listens on.
            var Listener = new TcpListener(IPAddress.Loopback, 0);
            Listener.Start();
            int ClosedPort = ((IPEndPoint)Listener.LocalEndpoint).Port;
            Listener.Stop();
            System.Environment.SetEnvironmentVariable("STEWARD_API_URL", "http://127.0.0.1:" + ClosedPort);

            var Response = await LoginAsync("personal", "personal123");

            // A refused connection does not throw. It comes back as ServiceUnavailable with a
            // failure code and no data.
            Assert.Equal(HttpStatusCode.ServiceUnavailable, Response.StatusCode);
            Assert.NotEqual(DataResponseStatus.Default.Success.Code, Response.Code);
            Assert.Null(Response.Data);
        }
    }
}
