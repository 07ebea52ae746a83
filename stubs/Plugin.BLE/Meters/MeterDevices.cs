// A stand-in for the Plugin.BLE package, written for this project: the medical meters in the
// phone's range, stand-ins of the devices. They come from the JSON file named by environment
// variable STEWARD_METERS (none when unset), and a test may add its own. Each entry is one meter:
// a name with "FORA" in it is a Fora meter, any other a Microlife blood-pressure meter; see
// ForaDevice and MicrolifeDevice for the fields, and MeterRecord for a record's.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace Plugin.BLE.Meters
{
    public static class MeterDevices
    {
        private static List<Device> _All;

        /// <summary>
        /// Lock the list while changing it: a scan reads it from another thread.
        /// </summary>
        public static List<Device> All
        {
            get
            {
                if (_All == null)
                {
                    Interlocked.CompareExchange(ref _All, Load(Environment.GetEnvironmentVariable("STEWARD_METERS")), null);
                }
                return _All;
            }
        }

        public static List<Device> Load(string ByFilePath)
        {
            var Result = new List<Device>();
            if (string.IsNullOrWhiteSpace(ByFilePath))
            {
                return Result;
            }
            foreach (JObject Item in JArray.Parse(File.ReadAllText(ByFilePath)))
            {
                var Name = (string)Item["Name"] ?? string.Empty;
                Result.Add(Name.ToUpper().Contains("FORA") ? (Device)Item.ToObject<ForaDevice>() : Item.ToObject<MicrolifeDevice>());
            }
            return Result;
        }
    }

    /// <summary>
    /// One measurement a meter holds. Each meter reads the fields of its kind: blood pressure
    /// (Systolic, Diastolic, Pulse; Mean on the P30; Arrhythmia and Mam on the Microlife), glucose
    /// (Glucose, Meal 0-3, StripCode, StripType; AmbientTemperature on the D40), temperature
    /// (Temperature, AmbientTemperature, in degrees) or body composition (Weight kg, Height cm, Age,
    /// Gender, Bmr, BodyFat, Muscle, Bone, Water).
    /// </summary>
    public class MeterRecord
    {
        public DateTime Time { get; set; }

        /// <summary>
        /// The Fora meter's user the record belongs to.
        /// </summary>
        public int User { get; set; } = 1;

        public int Systolic { get; set; }

        public int Diastolic { get; set; }

        public int Pulse { get; set; }

        public int Mean { get; set; }

        public bool Arrhythmia { get; set; }

        public bool Mam { get; set; }

        public int Glucose { get; set; }

        public int Meal { get; set; }

        public int StripCode { get; set; }

        public int StripType { get; set; }

        public double Temperature { get; set; }

        public double AmbientTemperature { get; set; }

        public double Weight { get; set; }

        public int Height { get; set; }

        public int Age { get; set; }

        public int Gender { get; set; }

        public int Bmr { get; set; }

        public double BodyFat { get; set; }

        public double Muscle { get; set; }

        public double Bone { get; set; }

        public double Water { get; set; }
    }
}
