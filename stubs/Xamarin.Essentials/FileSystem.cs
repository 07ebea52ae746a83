// A stand-in for the Xamarin.Essentials package's FileSystem, written for this project.
// The app-data folder of every stand-in is set here, in one place: environment variable
// STEWARD_DATA_DIR, by default the "HealthSteward" folder under this user's local application data.
using System;
using System.IO;

namespace Xamarin.Essentials
{
    public static class FileSystem
    {
        /// <summary>
        /// The app's private data folder, created on first use.
        /// </summary>
        public static string AppDataDirectory
        {
            get
            {
                var Folder = Environment.GetEnvironmentVariable("STEWARD_DATA_DIR");
                if (string.IsNullOrEmpty(Folder))
                {
                    Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "HealthSteward");
                }
                Directory.CreateDirectory(Folder);
                return Folder;
            }
        }
    }
}
