// A stand-in for a Microlife blood-pressure meter (A6 BT and its kin), written for this project
// from the frames that 007's Microlife code sends and parses. JSON fields: Name, Address, UserNo,
// UserId (up to 11 characters), UserAge, Current (up to three readings just taken), Records (the
// memory), and the version block FirmwareName (3 characters), FirmwareDate, MaxUser, MaxMemory,
// Options (bit 0 IHB, 1 AFib, 2 MAM, 3 ambient temperature, 6 tubeless, 7 device id) and
// BatteryVoltage. Frames both ways are 4D FF LL LL CMD DATA CS, LLLL being the count of DATA bytes
// plus two and CS the low byte of the sum of the bytes before it; it takes them on FFF2, ignores a
// broken one, and answers on FFF1:
// 00 (data: UTC yy mm dd hh mi ss) sets its clock and answers 00 with a 7-byte header (mode, one
//    current reading or not, 0, user, MAM, 0, 0), three 7-byte current slots (zero when empty) and
//    the memory, 7 bytes a reading;
// 03 clears the memory and answers 91, then the acknowledgement 81;
// 04 answers 04 and switches off;
// 05 answers 05 with the user (number in BCD, 11 ASCII bytes of id padded with spaces, age) and the
//    version block (3 ASCII bytes of firmware name, yy mm dd, users, memory, options, volts x10);
// 06 (data: 11 ASCII bytes of id, age) keeps the user and answers 81.
// A reading: systolic, diastolic, pulse, month bits 0-1 and day, month bits 2-3 and hour, minute,
// MAM, arrhythmia and year from 2000 (bits 7, 6, 0-5).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Plugin.BLE.Meters
{
    public class MicrolifeDevice : Device
    {
        public static readonly Guid ServiceId = Guid.Parse("0000fff0-0000-1000-8000-00805f9b34fb");

        public static readonly Guid NotifyCharacteristicId = Guid.Parse("0000fff1-0000-1000-8000-00805f9b34fb");

        public static readonly Guid WriteCharacteristicId = Guid.Parse("0000fff2-0000-1000-8000-00805f9b34fb");

        public MicrolifeDevice() : base(ServiceId, NotifyCharacteristicId, WriteCharacteristicId)
        {
        }

        public int UserNo { get; set; } = 1;

        public string UserId { get; set; } = string.Empty;

        public int UserAge { get; set; }

        public List<MeterRecord> Current { get; set; } = new List<MeterRecord>();

        public List<MeterRecord> Records { get; set; } = new List<MeterRecord>();

        public string FirmwareName { get; set; } = "1.0";

        public DateTime FirmwareDate { get; set; } = new DateTime(2020, 1, 1);

        public int MaxUser { get; set; } = 1;

        public int MaxMemory { get; set; } = 99;

        public int Options { get; set; } = 0x05;

        public double BatteryVoltage { get; set; } = 3.0;

        /// <summary>
        /// The time (UTC) the phone last set.
        /// </summary>
        public DateTime Clock { get; private set; }

        protected override void OnWritten(Guid ByCharacteristicId, byte[] ByFrame)
        {
            var F = ByFrame;
            if (ByCharacteristicId != WriteCharacteristicId || F.Length < 6 || F[0] != 0x4d
                || (F[2] << 8 | F[3]) != F.Length - 4 || F[F.Length - 1] != Sum(F, F.Length - 1))
            {
                return;
            }
            var Data = F.Skip(5).Take(F.Length - 6).ToArray();
            lock (Records)
            {
                switch (F[4])
                {
                    case 0x00:
                        Clock = new DateTime(2000 + Data[0], Data[1], Data[2], Data[3], Data[4], Data[5], DateTimeKind.Utc);
                        var Reply = new List<byte> { 0, (byte)(Current.Count == 1 ? 1 : 0), 0, (byte)UserNo, 0, 0, 0 };
                        for (int i = 0; i < 3; i++)
                        {
                            Reply.AddRange(i < Current.Count ? Reading(Current[i]) : new byte[7]);
                        }
                        Reply.AddRange(Records.SelectMany(Reading));
                        Answer(0x00, Reply);
                        break;
                    case 0x03:
                        Records.Clear();
                        Answer(0x91);
                        Answer(0x81);
                        break;
                    case 0x04:
                        Answer(0x04);
                        PowerOff();
                        break;
                    case 0x05:
                        var Version = new List<byte> { (byte)(UserNo / 10 << 4 | UserNo % 10) };
                        Version.AddRange(Encoding.ASCII.GetBytes(UserId.PadRight(11)));
                        Version.Add((byte)UserAge);
                        Version.AddRange(Encoding.ASCII.GetBytes(FirmwareName.PadRight(3)));
                        Version.AddRange(new[] { FirmwareDate.Year - 2000, FirmwareDate.Month, FirmwareDate.Day, MaxUser, MaxMemory, Options }.Select(x => (byte)x));
                        Version.Add((byte)Math.Round(BatteryVoltage * 10));
                        Answer(0x05, Version);
                        break;
                    case 0x06:
                        UserId = Encoding.ASCII.GetString(Data, 0, 11).TrimEnd(' ');
                        UserAge = Data[11];
                        Answer(0x81);
                        break;
                }
            }
        }

        private void Answer(byte ByCommand, IEnumerable<byte> ByData = null)
        {
            var Data = (ByData ?? Enumerable.Empty<byte>()).ToList();
            var Frame = new List<byte> { 0x4d, 0xff, (byte)((Data.Count + 2) >> 8), (byte)(Data.Count + 2), ByCommand };
            Frame.AddRange(Data);
            Frame.Add(Sum(Frame.ToArray(), Frame.Count));
            Notify(NotifyCharacteristicId, Frame.ToArray());
        }

        private static byte Sum(byte[] ByBytes, int ByCount)
        {
            return (byte)ByBytes.Take(ByCount).Sum(x => x);
        }

        private static byte[] Reading(MeterRecord R)
        {
            var T = R.Time;
            return new byte[]
            {
                (byte)R.Systolic,
                (byte)R.Diastolic,
                (byte)R.Pulse,
                (byte)((T.Month & 3) << 6 | T.Day),
                (byte)(T.Month >> 2 << 6 | T.Hour),
                (byte)T.Minute,
                (byte)((R.Mam ? 0x80 : 0) | (R.Arrhythmia ? 0x40 : 0) | (T.Year - 2000) & 0x3f)
            };
        }
    }
}
