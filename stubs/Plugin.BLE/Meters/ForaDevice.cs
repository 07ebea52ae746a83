// A stand-in for a Fora meter, written for this project from the frames that 007's Fora code sends
// and parses. The model is the name: FORA D40 (blood pressure, or glucose when a record has one),
// FORA GD40 (glucose), FORA P30 PLUS (blood pressure), FORA W310 (body composition), FORA IR40
// (temperature). JSON fields: Name, Address, Model (four digits), Serial (16 hex digits), Records.
// It takes 8-byte frames 51 CMD D0 D1 D2 D3 A3 CS (the W310's record read 0x71 is 7 bytes:
// 51 71 02 idxLo idxHi A3 CS), CS being the low byte of the sum of the bytes before it, and
// ignores any other; it answers 51 CMD D0 D1 D2 D3 A5 CS. Clear (0x52) and power off (0x50) get no
// answer. A record's index counts from the first record given.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Plugin.BLE.Meters
{
    public class ForaDevice : Device
    {
        public static readonly Guid ServiceId = Guid.Parse("00001523-1212-efde-1523-785feabcd123");

        public static readonly Guid CharacteristicId = Guid.Parse("00001524-1212-efde-1523-785feabcd123");

        public ForaDevice() : base(ServiceId, CharacteristicId)
        {
        }

        public string Model { get; set; } = "0000";

        public string Serial { get; set; } = "0000000000000000";

        public List<MeterRecord> Records { get; set; } = new List<MeterRecord>();

        private string Kind => Name.Trim().ToUpper();

        protected override void OnWritten(Guid ByCharacteristicId, byte[] ByFrame)
        {
            var F = ByFrame;
            if (F.Length < 7 || F[0] != 0x51 || F[F.Length - 2] != 0xa3 || F[F.Length - 1] != Sum(F, F.Length - 1))
            {
                return;
            }
            var Serial = Enumerable.Range(0, 8).Select(i => Convert.ToByte(this.Serial.Substring(i * 2, 2), 16)).ToArray();
            var Model = int.Parse(this.Model);
            byte[] Data = null;
            lock (Records)
            {
                MeterRecord Record;
                switch (F[1])
                {
                    case 0x23:
                        Data = Date(DateTime.Now);
                        break;
                    case 0x24:
                        Data = new byte[] { (byte)(Model % 100), (byte)(Model / 100), 0, 0 };
                        break;
                    case 0x27:
                        Data = new byte[] { Serial[7], Serial[6], Serial[5], Serial[4] };
                        break;
                    case 0x28:
                        Data = new byte[] { Serial[3], Serial[2], Serial[1], Serial[0] };
                        break;
                    case 0x2b:
                        var Count = Records.Count(x => x.User == F[2]);
                        Data = new byte[] { (byte)Count, (byte)(Count >> 8), 0, 0 };
                        break;
                    case 0x25:
                    case 0x26:
                        Record = Records.Where(x => x.User == F[5]).ElementAtOrDefault(F[2] | F[3] << 8);
                        Data = Record == null ? null : F[1] == 0x25 ? First(Record) : Second(Record);
                        break;
                    case 0x71:
                        Record = Records.ElementAtOrDefault(F[3] | F[4] << 8);
                        if (Record != null)
                        {
                            Notify(CharacteristicId, Composition(Record));
                        }
                        return;
                    case 0x52:
                        Records.RemoveAll(x => x.User == F[2]);
                        break;
                    case 0x50:
                        PowerOff();
                        break;
                }
            }
            if (Data != null)
            {
                var Reply = new byte[] { 0x51, F[1], Data[0], Data[1], Data[2], Data[3], 0xa5, 0 };
                Reply[7] = Sum(Reply, 7);
                Notify(CharacteristicId, Reply);
            }
        }

        private static byte Sum(byte[] ByBytes, int ByCount)
        {
            return (byte)ByBytes.Take(ByCount).Sum(x => x);
        }

        /// <summary>
        /// D0 = month bits 0-2 and day, D1 = year from 2000 and month bit 3, D2 = minute, D3 = hour.
        /// </summary>
        private static byte[] Date(DateTime ByTime)
        {
            return new byte[]
            {
                (byte)((ByTime.Month & 7) << 5 | ByTime.Day),
                (byte)((ByTime.Year - 2000) << 1 | ByTime.Month >> 3),
                (byte)ByTime.Minute,
                (byte)ByTime.Hour
            };
        }

        /// <summary>
        /// The first frame of a record, 0x25: its time; on the D40, D2's top bit says blood pressure.
        /// </summary>
        private byte[] First(MeterRecord ByRecord)
        {
            var Result = Date(ByRecord.Time);
            if (Kind == "FORA D40" && ByRecord.Glucose == 0)
            {
                Result[2] |= 0x80;
            }
            return Result;
        }

        /// <summary>
        /// The second frame of a record, 0x26: its values.
        /// </summary>
        private byte[] Second(MeterRecord R)
        {
            switch (Kind)
            {
                case "FORA D40":
                    return R.Glucose == 0
                        ? new byte[] { (byte)R.Systolic, (byte)(R.Systolic >> 8), (byte)R.Diastolic, (byte)R.Pulse }
                        : new byte[] { (byte)R.Glucose, (byte)(R.Glucose >> 8), (byte)Math.Round(R.AmbientTemperature), (byte)(R.Meal << 6 | R.StripCode & 0x3f) };
                case "FORA GD40":
                    return new byte[] { (byte)R.Glucose, (byte)(R.Glucose >> 8), (byte)R.StripCode, (byte)(R.Meal << 6 | (R.StripType & 0xf) << 2 | (R.StripCode >> 8) & 3) };
                case "FORA P30 PLUS":
                    return new byte[] { (byte)R.Systolic, (byte)R.Mean, (byte)R.Diastolic, (byte)R.Pulse };
                case "FORA IR40":
                    var Temperature = (short)Math.Round(R.Temperature * 10);
                    var Ambient = (short)Math.Round(R.AmbientTemperature * 10);
                    return new byte[] { (byte)Temperature, (byte)(Temperature >> 8), (byte)Ambient, (byte)(Ambient >> 8) };
                default:
                    return new byte[4];
            }
        }

        /// <summary>
        /// The W310's answer to 0x71: 51 71, a length, then stable time, year from 2000, month, day,
        /// hour, minute, user code, gender, height cm, height in, age, unit, weight kg, weight lb,
        /// BMI, BMR, body fat, muscle, bone, water and status (two-byte values high byte first, in
        /// tenths but for BMR; bone one byte in tenths), A5 and the checksum.
        /// </summary>
        private static byte[] Composition(MeterRecord R)
        {
            var T = R.Time;
            var Body = new List<byte> { 0, (byte)(T.Year - 2000), (byte)T.Month, (byte)T.Day, (byte)T.Hour, (byte)T.Minute, (byte)R.User, (byte)R.Gender, (byte)R.Height };
            Body.AddRange(Word(R.Height / 2.54 * 10));
            Body.AddRange(new byte[] { (byte)R.Age, 0 });
            Body.AddRange(Word(R.Weight * 10));
            Body.AddRange(Word(R.Weight * 2.20462 * 10));
            Body.AddRange(Word(R.Weight / Math.Pow(R.Height / 100.0, 2) * 10));
            Body.AddRange(Word(R.Bmr));
            Body.AddRange(Word(R.BodyFat * 10));
            Body.AddRange(Word(R.Muscle * 10));
            Body.Add((byte)Math.Round(R.Bone * 10));
            Body.AddRange(Word(R.Water * 10));
            Body.Add(0);
            var Result = new List<byte> { 0x51, 0x71, (byte)Body.Count };
            Result.AddRange(Body);
            Result.Add(0xa5);
            Result.Add(Sum(Result.ToArray(), Result.Count));
            return Result.ToArray();
        }

        private static byte[] Word(double ByValue)
        {
            var Value = (int)Math.Round(ByValue);
            return new byte[] { (byte)(Value >> 8), (byte)Value };
        }
    }
}
