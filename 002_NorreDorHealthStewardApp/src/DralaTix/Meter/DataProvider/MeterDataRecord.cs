using System;

namespace DralaTix.Meter.DataProvider
{
    /// <summary>
    /// One reading read out of a meter's memory: Type tells which of its values hold it (blood
    /// pressure, blood glucose, body temperature, or body weight with the height it was taken at).
    /// </summary>
    public class MeterDataRecord
    {
        public MeterType Type { get; set; }

        public DateTime DateTime { get; set; }

        public int Systolic { get; set; }

        public int Diastolic { get; set; }

        public int Pulse { get; set; }

        public int Glucose { get; set; }

        /// <summary>
        /// 進食類型 as the meter codes it: 1 before a meal, 2 after it, anything else neither.
        /// </summary>
        public int CibumType { get; set; }

        public double Temperature { get; set; }

        public double Weight { get; set; }

        public double Height { get; set; }
    }
}
