using System;
using System.IO;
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

            public void Dispose()
            {
                Server.Dispose();
            }
        }
    }
}
