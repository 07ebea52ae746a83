/*
 * Defines the W310 body-weight scale. It reads a stored record with the single 0x71 command and
 * overrides ResolveData so that a 0x71 reply split across notifications is held back until the
 * whole frame has arrived. The finished frame is then parsed into a ForaW310StorageDataRecord,
 * with an empty second frame.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace DralaTix.Meter.Fora
{
    public class ForaMeterW310 : ForaMeter<ForaCommandProviderW310>
    {
        public override MeterType Type
        {
            get 
            {
                return MeterType.WeightMeter;
            }
        }

        public override string Name
        {
            get 
            {
                return "福爾數位式 BMI 體重計";
            }
        }

        public override string Model
        {
            get 
            {
                return "W310";
            }
        }

        public ForaMeterW310(DralaTix.Bluetooth.Le.BluetoothLePeripheral ByPeripheral)
            : base(ByPeripheral)
        {
            this.Image = DralaTix.Meter.Environments.GetManifestResource(typeof(ForaMeter).Assembly, "DralaTix.Meter.Images.Fora.meter_W310.png");
        }

        protected override ForaCommandProviderW310 CreateCommandProvider()
        {
            return new ForaCommandProviderW310();
        }

        /// <summary>
        /// The method receives the whole buffer collected since the transmit, so the frame is
        /// searched for again from the start on every notification.
        /// </summary>
        protected override ResolveDataResult ResolveData(byte ByCommand, byte[] ByData)
        {
            // An empty buffer falls through to the base, which treats it as complete.
            if(ByData == null || ByData.Length == 0)
            {
                return base.ResolveData(ByCommand, ByData);
            }

            switch(ByCommand)
            {
                // The reply may come in several notifications; it stays incomplete until the
                // frame's closing 0xA5 byte and the byte after it have arrived.
                case 0x71:
                    {
                        // This is a quick rejection: with no 0xA5 anywhere, the frame cannot have
                        // ended yet.
                        bool Contains = ByData.Any(x => x == 0xa5);
                        if (Contains == false)
                        {
                            return new ResolveDataResult(false, null);
                        }

                        List<byte> List = new List<byte>();
                        bool Start = false;
                        for (int i = 0; i < ByData.Length; i++)
                        {
                            byte Byte = ByData[i];
                            // The byte before the first 0x71 is kept as the frame's first byte, so
                            // a 0x71 at index 0 cannot start a frame. Once Start is set, later
                            // 0x71 bytes are treated as data.
                            if (Byte == 0x71 && i > 0 && !Start)
                            {
                                List.Add(ByData[i - 1]);
                                Start = true;
                            }
                            if (Start)
                            {
                                List.Add(Byte);
                            }

                            // The 0xA5 after the length byte's count of data bytes ends the frame,
                            // and the single byte that follows it is kept as well. An 0xA5 among
                            // the data bytes does not.
                            if(Byte == 0xa5 && List.Count > 2 && List.Count == List[2] + 4)
                            {
                                // For example, the buffer 51 71 03 0A 0B 0C A5 reaches a count of
                                // 7 = 3 + 4 at the A5 but has no byte after it, so the reply stays
                                // pending. When the next notification adds one more byte, the
                                // rescan returns all eight bytes.
                                if (i + 1 >= ByData.Length)
                                {
                                    return new ResolveDataResult(false, null);
                                }
                                List.Add(ByData[i + 1]);
                                return new ResolveDataResult(true, List.ToArray());
                            }
                        }

                        // The frame's end has not arrived yet.
                        return new ResolveDataResult(false, null);
                    }
                default:
                    {
                        return base.ResolveData(ByCommand, ByData);
                    }
            }
        }

        public override async Task<ForaStorageDataRecord> GetStorageDataRecordAsync(byte ByUser, byte ByIndex)
        {
            // The byte index widens to short, so its high byte in the frame is always zero, and
            // ByUser is not sent at all.
            byte[] TransmitFrame = this.CommandProvider.GetReadData(ByIndex);
            bool TransmitSuccess = await this.TransmitAsync(TransmitFrame);

            ForaStorageDataRecord ForaStorageDataRecord = null;
            if (TransmitSuccess)
            {
                // The key is the command byte 0x71 from the frame just sent. A null result means
                // no reply arrived within Timeout.
                byte[] ReceiveFrame = await ReceiveAsync(TransmitFrame[1]);

                if (this.LoggerEnabled)
                {
                    StringBuilder StringBuilder = new StringBuilder();
                    if (ReceiveFrame == null)
                    {
                        StringBuilder.Append("(NULL)");
                    }
                    else if (ReceiveFrame.Length == 0)
                    {
                        StringBuilder.Append("Length == 0");
                    }
                    else
                    {
                        for (int i = 0; i < ReceiveFrame.Length; i++)
                        {
                            // Bytes are written in lowercase hex without zero padding, so 0x0A is
                            // logged as "a".
                            string Text = Convert.ToString(ReceiveFrame[i], 16);
                            StringBuilder.Append(Text);
                            StringBuilder.Append(",");
                        }
                    }

                    this.LogOfTraceAsync("ForaMeterW310", "GetStorageDataRecordAsync", "ReceiveAsync", new { ByUser, ByIndex, Data = StringBuilder.ToString() });
                }

                if (ReceiveFrame != null)
                {
                    // An empty second frame is passed so the non-null check in
                    // CreateStorageDataRecord lets the record be built.
                    ForaStorageDataRecord = this.CreateStorageDataRecord(ByUser, ByIndex, ReceiveFrame, new byte[] { });
                }
            }

            return ForaStorageDataRecord;
        }
        
        /// <summary>
        /// Returns null if either frame is missing, and otherwise returns a W310 record.
        /// </summary>
        protected override ForaStorageDataRecord CreateStorageDataRecord(byte ByUser, byte ByIndex, byte[] ByFrame, byte[] ByFrame2)
        {
            ForaW310StorageDataRecord Result = null;
            if (ByFrame != null && ByFrame2 != null)
            {
                Result = new ForaW310StorageDataRecord(ByUser, ByIndex, ByFrame, ByFrame2);
            }

            return Result;
        }
    }
}
