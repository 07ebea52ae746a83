// Stand-in of the phone that runs the app: the start of the program on this machine.
// It sets up the platform stand-in (stubs/Platform), creates the application, sends it start,
// then is the screen: it prints the page in view as text and reads the user's commands from
// standard input (see Screen.Commands), printing the screen again after each.
using System;
using HealthSteward.Platform;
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
            Console.Write(screen.Show());
            string line;
            while (!screen.HasQuit && !PlatformStandIn.HasQuit && (line = Console.ReadLine()) != null)
                Console.Write(screen.Execute(line));
        }

        // Until the app builds, a one-page application stands in its place. Then this starts
        // stubs/Server on 127.0.0.1 with the data file in args[0], sets STEWARD_API_URL to its
        // address and returns the app's App (Forms makes it Application.Current).
        static Application CreateApplication(string[] args) => new Application
        {
            MainPage = new ContentPage { Title = "Health Steward", Content = new Label { Text = "The app is not in the build yet." } }
        };
    }
}
