// A stand-in for the Xamarin.Essentials package's Preferences, written for this project:
// the phone's key/value store is the file preferences.json in the app-data folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Newtonsoft.Json;

namespace Xamarin.Essentials
{
    public static class Preferences
    {
        private static readonly object Gate = new object();

        private static string FilePath
        {
            get { return Path.Combine(FileSystem.AppDataDirectory, "preferences.json"); }
        }

        public static string Get(string key, string defaultValue)
        {
            string Value;
            return Read().TryGetValue(key, out Value) ? Value : defaultValue;
        }

        public static DateTime Get(string key, DateTime defaultValue)
        {
            string Value;
            return Read().TryGetValue(key, out Value) ? DateTime.Parse(Value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind) : defaultValue;
        }

        /// <summary>
        /// The platform head writes the keys that the app reads (its boot receiver and step service);
        /// a null value removes the key.
        /// </summary>
        public static void Set(string key, string value)
        {
            lock (Gate)
            {
                var Values = Read();
                if (value == null)
                {
                    Values.Remove(key);
                }
                else
                {
                    Values[key] = value;
                }
                File.WriteAllText(FilePath, JsonConvert.SerializeObject(Values, Formatting.Indented));
            }
        }

        public static void Set(string key, DateTime value)
        {
            Set(key, value.ToString("o", CultureInfo.InvariantCulture));
        }

        private static Dictionary<string, string> Read()
        {
            lock (Gate)
            {
                var StorePath = FilePath;
                return File.Exists(StorePath)
                    ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(StorePath)) ?? new Dictionary<string, string>()
                    : new Dictionary<string, string>();
            }
        }
    }
}
