/*
 * Wraps Newtonsoft.Json. Serializing without explicit settings goes through the settings factory
 * and then the two-argument Serialize, while Deserialize calls Newtonsoft's deserializer directly.
 */
using System.Diagnostics;
using Newtonsoft.Json;

namespace DralaTix.Json
{
    public class JsonConvert
    {
        public static JsonSerializerSettings CreateJsonSerializerSettings()
        {
            var settings = new JsonSerializerSettings();

            // Output is indented only while a debugger is attached; otherwise Newtonsoft's default
            // compact formatting is kept.
            if (Debugger.IsAttached)
            {
                settings.Formatting = Newtonsoft.Json.Formatting.Indented;
            }

            return settings;
        }

        public static string Serialize(object ByObject)
        {
            return Serialize(ByObject, CreateJsonSerializerSettings());
        }

        public static string Serialize(object ByObject, JsonSerializerSettings BySettings)
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(ByObject, BySettings);
        }

        public static T Deserialize<T>(string ByJson)
        {
            // Uses no settings from this class, so CreateJsonSerializerSettings has no effect
            // here.
            return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(ByJson);
        }
    }
}
