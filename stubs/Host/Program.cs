// Stand-in of the phone that runs the app: the start of the program on this machine.
// It sets up the platform stand-in (stubs/Platform), creates the application, sends it start,
// then is the screen: it prints the page in view as text and reads the user's commands from
// standard input (see Screen.Commands), printing the screen again after each.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;
using HealthSteward.Platform;
using HealthSteward.Server;
using NorreDor.HealthStewardApp;
using Xamarin.Forms;

namespace HealthSteward.Host
{
    static class Program
    {
        static void Main(string[] args)
        {
            PlatformStandIn.Init();
            PlatformStandIn.Run(() => CreateApplication(args).SendStart());
            var screen = new Screen();
            string shown = screen.Show();
            Console.Write(shown);
            // The phone keeps running while it waits for the user: the screen is printed again
            // whenever what it shows changes on its own (a page the app moves to, an alert).
            var lines = new BlockingCollection<string>();
            new Thread(() =>
            {
                string read;
                while ((read = Console.ReadLine()) != null)
                    lines.Add(read);
                lines.CompleteAdding();
            }) { IsBackground = true }.Start();
            while (!screen.HasQuit && !PlatformStandIn.HasQuit && !lines.IsCompleted)
            {
                PlatformStandIn.RunUntil(() => lines.Count > 0, TimeSpan.FromMilliseconds(200));
                string now = lines.TryTake(out string line) ? screen.Execute(line) : screen.Show();
                if (line != null || now != shown)
                    Console.Write(now);
                shown = now;
            }
        }

        // Starts stubs/Server on 127.0.0.1 with the data file in args[0] (default: the one beside
        // the server), points the app's API base address (STEWARD_API_URL) at it, and creates the
        // app's App (Forms makes it Application.Current).
        static Application CreateApplication(string[] args)
        {
            string dataFile = args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "data.json");
            server = StewardServer.Start(dataFile);
            Environment.SetEnvironmentVariable("STEWARD_API_URL", server.Address);
            return new App();
        }

        static StewardServer server;
    }
}
