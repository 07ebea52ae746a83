using Newtonsoft.Json;
using System.IO;
using Xamarin.Essentials;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// Values kept on the phone across starts (the user's profile, the accepted privacy policy,
    /// flags): each key is a JSON file under the root folder TempProperties in the app-data folder.
    /// </summary>
    public static class TempPropertyManager
    {
        private static readonly object _Gate = new object();

        private static string RootPath
        {
            get { return Path.Combine(FileSystem.AppDataDirectory, "TempProperties"); }
        }

        /// <summary>
        /// The user id of the last Apple sign-in.
        /// </summary>
        public static string AppleUserId
        {
            get { return Get<string>(nameof(AppleUserId)); }
            set { Set(nameof(AppleUserId), value); }
        }

        /// <summary>
        /// Makes sure the root folder of the values exists.
        /// </summary>
        public static void CheckRoot()
        {
            Directory.CreateDirectory(RootPath);
        }

        /// <summary>
        /// The value kept under the key, or the type's default when there is none.
        /// </summary>
        public static T Get<T>(string ByKey)
        {
            lock (_Gate)
            {
                string FilePath = Path.Combine(RootPath, ByKey + ".json");
                return File.Exists(FilePath) ? JsonConvert.DeserializeObject<T>(File.ReadAllText(FilePath)) : default(T);
            }
        }

        /// <summary>
        /// Keeps the value under the key; null removes the key.
        /// </summary>
        public static void Set<T>(string ByKey, T ByValue)
        {
            lock (_Gate)
            {
                CheckRoot();
                string FilePath = Path.Combine(RootPath, ByKey + ".json");
                if (ByValue == null)
                {
                    File.Delete(FilePath);
                }
                else
                {
                    File.WriteAllText(FilePath, JsonConvert.SerializeObject(ByValue));
                }
            }
        }
    }
}
