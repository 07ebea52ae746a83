using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NorreDor.HealthStewardApp;
using NorreDor.HealthStewardApp.Services;
using NorreDor.HealthStewardApp.ViewModels;
using SkiaSharp;
using Xamarin.Forms;
using HealthSteward.Platform;
using HealthSteward.Server;
using Xunit;

namespace HealthSteward.Tests.App
{
    /// <summary>
    /// One phone per process: the app's tests run one at a time, on stubs/Platform and a fresh
    /// app-data folder, with stubs/Server started in this process on its data file and the app
    /// pointed at it.
    /// </summary>
    [CollectionDefinition(Name, DisableParallelization = true)]
    public class AppCollection : ICollectionFixture<AppCollection.Phone>
    {
        public const string Name = "App";

        public class Phone : IDisposable
        {
            public Phone()
            {
                PlatformStandIn.Init();
                Environment.SetEnvironmentVariable("STEWARD_DATA_DIR", Path.Combine(Path.GetTempPath(), "HealthSteward.Tests." + Guid.NewGuid().ToString("N")));
                Server = StewardServer.Start(Path.Combine(AppContext.BaseDirectory, "data.json"));
                Environment.SetEnvironmentVariable("STEWARD_API_URL", Server.Address);
            }

            public StewardServer Server { get; }

            /// <summary>
            /// The phone as just installed: a fresh app-data folder, no dialog left open.
            /// </summary>
            public void Reset()
            {
                Environment.SetEnvironmentVariable("STEWARD_DATA_DIR", Path.Combine(Path.GetTempPath(), "HealthSteward.Tests." + Guid.NewGuid().ToString("N")));
                Environment.SetEnvironmentVariable("STEWARD_API_URL", Server.Address);
                while (PlatformStandIn.Dialogs.Count > 0)
                    PlatformStandIn.Answer(PlatformStandIn.Dialogs[PlatformStandIn.Dialogs.Count - 1].Buttons.Last());
            }

            /// <summary>
            /// Creates the app and sends it start, as the host does.
            /// </summary>
            public NorreDor.HealthStewardApp.App Start()
            {
                NorreDor.HealthStewardApp.App Result = null;
                PlatformStandIn.Run(() =>
                {
                    Result = new NorreDor.HealthStewardApp.App();
                    Result.SendStart();
                });
                return Result;
            }

            /// <summary>
            /// One of the host's commands on the screen in view (e.g. "tap 登入", "type 4 text");
            /// the screen after it.
            /// </summary>
            public string Do(string ByCommand)
            {
                var Screen = new Screen();
                Screen.Show();
                string Result = Screen.Execute(ByCommand);
                Assert.False(Result.StartsWith("! "), Result);
                return Result;
            }

            /// <summary>
            /// Lets the phone run until a page of that type is in view.
            /// </summary>
            public T WaitFor<T>() where T : Page
            {
                // Timers keep the phone busy, so the wait has a deadline of its own too.
                var Deadline = DateTime.UtcNow.AddSeconds(60);
                Assert.True(PlatformStandIn.RunUntil(() => PlatformStandIn.CurrentPage is T || DateTime.UtcNow > Deadline, TimeSpan.FromSeconds(30)) && PlatformStandIn.CurrentPage is T,
                    "Waited for " + typeof(T).Name + ", in view: " + PlatformStandIn.CurrentPage?.GetType().Name + " " + string.Join("; ", PlatformStandIn.Dialogs.Select(x => x.Message)));
                return (T)PlatformStandIn.CurrentPage;
            }

            /// <summary>
            /// Signs the account in as LoginPage does (LoginServices, then its profile kept with
            /// the first role), without the pages.
            /// </summary>
            public void SignIn(string ByAccount, string ByPasscode)
            {
                Exception Failure = null;
                PlatformStandIn.Run(async () =>
                {
                    try
                    {
                        var Result = await LoginServices.Login(new LoginViewModel { Account = ByAccount, Passcode = ByPasscode });
                        var Profile = UserProfile.Load(Result.Data);
                        Profile.CurrentRole = Profile.Roles[0];
                        await Profile.Save();
                    }
                    catch (Exception ByException)
                    {
                        Failure = ByException;
                    }
                });
                Assert.Null(Failure);
            }

            /// <summary>
            /// The account signed in, the app started and the privacy policy accepted: the home page.
            /// </summary>
            public HomePage SignedInHome(string ByAccount, string ByPasscode)
            {
                SignIn(ByAccount, ByPasscode);
                Start();
                WaitFor<PrivacyPolicyPage>();
                Do("tap 我同意");
                return WaitFor<HomePage>();
            }

            /// <summary>
            /// Puts the picture where the phone's camera, gallery and scanner take it from: the
            /// newest of Pictures in the app-data folder (stubs/Plugin.Media, stubs/Platform).
            /// </summary>
            public static void Picture(SKBitmap ByBitmap)
            {
                string Folder = Path.Combine(Environment.GetEnvironmentVariable("STEWARD_DATA_DIR"), "Pictures");
                Directory.CreateDirectory(Folder);
                File.WriteAllBytes(Path.Combine(Folder, "picture.png"), ByBitmap.Encode(SKEncodedImageFormat.Png, 100).ToArray());
            }

            /// <summary>
            /// The number of the first line of the screen that shows the text.
            /// </summary>
            public static int Line(string ByScreen, string ByText)
            {
                return int.Parse(ByScreen.Split('\n').First(x => x.Contains(ByText) && !x.StartsWith("==")).Trim().Split(' ')[0]);
            }

            /// <summary>
            /// The element and all that it holds, a list's header too.
            /// </summary>
            public static IEnumerable<Element> Descendants(Element ByElement)
            {
                var Children = ((IElementController)ByElement).LogicalChildren.AsEnumerable();
                if (ByElement is ListView List && List.Header is Element Header)
                    Children = Children.Append(Header);
                return Children.SelectMany(Descendants).Prepend(ByElement);
            }

            public void Dispose()
            {
                Server.Dispose();
            }
        }
    }
}
