/*
 * Tests drive the app's start on the shared phone fixture and check which page each start reaches
 * and what app links leave behind. The constructor resets the fixture, so every test starts from a
 * fresh app-data state. Each test starts the app and waits for a page type before acting.
 * Assertions then read the static state the app keeps, such as the temporary property store, the
 * current user and the link targets on HomePage.
 */
using System;
using System.IO;
using HealthSteward.Platform;
using HealthSteward.Server;
using NorreDor.HealthStewardApp;
using Xunit;

namespace HealthSteward.Tests.App
{
    /// <summary>
    /// The app's start, from App through MainPage's checks, and the app links it receives.
    /// </summary>
    [Collection(AppCollection.Name)]
    public class StartTests
    {
        /// <summary>
        /// Shared by every class in the collection, so tests in these classes do not run side by
        /// side on it.
        /// </summary>
        private readonly AppCollection.Phone _Phone;

        public StartTests(AppCollection.Phone ByPhone)
        {
            _Phone = ByPhone;
            // Without this reset, a profile saved by one test would send the next test's first
            // start straight past the privacy policy.
            _Phone.Reset();
        }

        [Fact]
        public void FirstStartShowsThePrivacyPolicyAndAcceptingItReachesTheLoginPage()
        {
            _Phone.Start();
            _Phone.WaitFor<PrivacyPolicyPage>();

            // Taps the agree button, which stores the policy acceptance that the assertion below
            // reads.
            _Phone.Do("tap 我同意");

            _Phone.WaitFor<LoginPage>();
            Assert.NotNull(TempPropertyManager.Get<PrivacyPolicyInfo>("PrivacyPolicyInfo"));
        }

        [Fact]
        public void StartWithASavedProfileGoesStraightHome()
        {
            // The server of this app-data folder, started again before the app's second start, as the host does.
            using (var Server = StewardServer.Start(Path.Combine(AppContext.BaseDirectory, "data.json")))
            {
                // Set before each start because each newly started server may listen at a
                // different address.
                Environment.SetEnvironmentVariable("STEWARD_API_URL", Server.Address);
                _Phone.Start();
                _Phone.WaitFor<PrivacyPolicyPage>();
                _Phone.Do("tap 我同意");
                _Phone.WaitFor<LoginPage>();
                // Signing in saves the profile that the second start finds.
                _Phone.SignIn("personal", "personal123");
            }
            using (var Server = StewardServer.Start(Path.Combine(AppContext.BaseDirectory, "data.json")))
            {
                Environment.SetEnvironmentVariable("STEWARD_API_URL", Server.Address);

                _Phone.Start();

                // No privacy policy and no login this time: the saved profile carries the app past
                // both.
                _Phone.WaitFor<HomePage>();
                Assert.Equal("00000000-0000-0000-0000-000000000001", NorreDor.HealthStewardApp.App.CurrentUser.RowId);
            }
        }

        [Fact]
        public void NewsLinkIsStoredForHomePage()
        {
            var Application = _Phone.Start();

            // The last three path segments are the link's kind, a fixed word and the item, so this
            // link stores item 42 under News.
            PlatformStandIn.Run(() => Application.SendOnAppLinkRequestReceived(new Uri("https://steward.example/app/link/news/item/42")));

            Assert.Equal("42", HomePage.LinkTarget[UriLinkTarget.News]);
        }

        [Fact]
        public void LinkWithTooFewSegmentsIsHandledWithoutACrash()
        {
            var Application = _Phone.Start();
            // LinkTarget is static and the previous test may have left the news entry in it, so it
            // is emptied first.
            HomePage.LinkTarget.Clear();

            PlatformStandIn.Run(() => Application.SendOnAppLinkRequestReceived(new Uri("https://steward.example/app/link/news")));

            // Only two segments follow the link root here, so nothing is stored and nothing is
            // thrown.
            Assert.Empty(HomePage.LinkTarget);
        }
    }
}
