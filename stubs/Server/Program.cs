// The stand-in web API as a program: dotnet run --project stubs/Server -- [data.json]
// It listens on STEWARD_SERVER_URL (default http://127.0.0.1:5080) until stopped (Ctrl+C).
using System;
using System.IO;
using System.Threading;

namespace HealthSteward.Server
{
    static class Program
    {
        static void Main(string[] args)
        {
            string DataFile = args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "data.json");
            string Url = Environment.GetEnvironmentVariable("STEWARD_SERVER_URL");
            using (var Server = StewardServer.Start(DataFile, string.IsNullOrEmpty(Url) ? "http://127.0.0.1:5080" : Url))
            {
                Console.WriteLine("Listening on " + Server.Address);
                var Stopped = new ManualResetEventSlim();
                Console.CancelKeyPress += (Sender, Args) => { Args.Cancel = true; Stopped.Set(); };
                Stopped.Wait();
            }
        }
    }
}
