/*
 * An abstract meter that turns each query into a request frame from its command provider, sends it
 * with TransmitAsync, and waits with ReceiveAsync for the reply before wrapping it in a record
 * object. The only state it adds is the provider, created once during construction. Serial number
 * and storage data each take two request and reply rounds, and the second request is sent only
 * after the first reply arrives. If any send fails or any reply is null, the query returns null.
 * The turn-off and clear-memory commands report only whether the send succeeded.
 */
using System;
using DralaTix.Bluetooth.Le;
using System.Threading.Tasks;

namespace DralaTix.Meter.Fora
{
    public abstract class ForaMeter<TCommandProvider> : ForaMeter where TCommandProvider : ForaCommandProvider
    {
        /// <summary>
        /// Assigned only in the constructor, and never replaced afterwards.
        /// </summary>
        private TCommandProvider _CommandProvider;

        /// <summary>
        /// Subclasses supply the provider here, and their override decides which frames every query
        /// sends.
        /// </summary>
        protected abstract TCommandProvider CreateCommandProvider();

        /// <summary>
        /// 指令供應器。
        /// </summary>
        protected TCommandProvider CommandProvider
        {
            get
            {
                return _CommandProvider;
            }
        }

        public ForaMeter(BluetoothLePeripheral ByPeripheral) : base(ByPeripheral)
        {
            // This virtual call runs after the base constructor but before the derived constructor
            // body, so an override can't rely on fields that the subclass sets in its own
            // constructor.
            _CommandProvider = CreateCommandProvider();
        }

        public override async Task<ForaDeviceClockTimeRecord> GetDeviceClockTimeRecordAsync()
        {
            ForaDeviceClockTimeRecord ForaDeviceClockTimeRecord = null;

            byte[] TransmitFrame = CommandProvider.GetReadDeviceClockTime();

            bool TransmitSuccess = await TransmitAsync(TransmitFrame);

            if (TransmitSuccess)
            {
                // ReceiveAsync gets the second byte of the request frame, so every frame from the
                // provider needs at least two bytes. A null reply leaves the result null.
                byte[] ReceiveFrame = await ReceiveAsync(TransmitFrame[1]);
                if (ReceiveFrame != null)
                {
                    ForaDeviceClockTimeRecord = new ForaDeviceClockTimeRecord(ReceiveFrame);
                }
            }

            return ForaDeviceClockTimeRecord;
        }

        public override async Task<ForaDeviceModelRecord> GetReadDeviceModelRecordAsync()
        {
            ForaDeviceModelRecord ForaDeviceModelRecord = null;

            byte[] TransmitFrame = CommandProvider.GetReadDeviceModel();

            bool TransmitSuccess = await TransmitAsync(TransmitFrame);

            if (TransmitSuccess)
            {
                byte[] ReceiveFrame = await ReceiveAsync(TransmitFrame[1]);
                if (ReceiveFrame != null)
                {
                    ForaDeviceModelRecord = new ForaDeviceModelRecord(ReceiveFrame);
                }
            }

            return ForaDeviceModelRecord;
        }

        public override async Task<ForaDeviceSerialNumberRecord> GetDeviceSerialNumberRecordAsync()
        {
            ForaDeviceSerialNumberRecord ForaDeviceSerialNumberRecord = null;

            // A serial number takes two commands. Part 2 is sent only when part 1 was sent and
            // answered.
            byte[] TransmitFrame = CommandProvider.GetReadDeviceSerialNumberPart1();

            bool TransmitSuccess = await TransmitAsync(TransmitFrame);

            if (TransmitSuccess)
            {
                byte[] ReceiveFrame1 = await ReceiveAsync(TransmitFrame[1]);

                if (ReceiveFrame1 != null)
                {
                    TransmitFrame = CommandProvider.GetReadDeviceSerialNumberPart2();

                    TransmitSuccess = await TransmitAsync(TransmitFrame);

                    if (TransmitSuccess)
                    {
                        byte[] ReceiveFrame2 = await ReceiveAsync(TransmitFrame[1]);

                        if (ReceiveFrame2 != null)
                        {
                            // Both replies go into the record in request order. If part 2 fails,
                            // the part 1 reply is dropped and the method returns null.
                            ForaDeviceSerialNumberRecord = new ForaDeviceSerialNumberRecord(ReceiveFrame1, ReceiveFrame2);
                        }
                    }
                }
            }

            return ForaDeviceSerialNumberRecord;
        }

        public override async Task<ForaStorageDataCountRecord> GetStorageDataCountRecordAsync(byte ByUser)
        {
            ForaStorageDataCountRecord ForaStorageDataCountRecord = null;

            byte[] TransmitFrame = CommandProvider.GetReadStorageNumberOfData(ByUser);

            bool TransmitSuccess = await TransmitAsync(TransmitFrame);

            if (TransmitSuccess)
            {
                byte[] ReceiveFrame = await ReceiveAsync(TransmitFrame[1]);

                if (ReceiveFrame != null)
                {
                    // The record keeps the ByUser that was requested, along with the reply.
                    ForaStorageDataCountRecord = new ForaStorageDataCountRecord(ByUser, ReceiveFrame);
                }
            }

            return ForaStorageDataCountRecord;
        }

        public override async Task<ForaStorageDataRecord> GetStorageDataRecordAsync(byte ByUser, byte ByIndex)
        {
            ForaStorageDataRecord ForaStorageDataRecord = null;

            // Storage data uses the same two-step exchange as the serial number. Both requests
            // carry the same user and index.
            byte[] TransmitFrame = CommandProvider.GetReadStorageDataPart1(ByUser, ByIndex);

            bool TransmitSuccess = await TransmitAsync(TransmitFrame);

            if (TransmitSuccess)
            {
                byte[] ReceiveFrame1 = await ReceiveAsync(TransmitFrame[1]);

                if (ReceiveFrame1 != null)
                {
                    TransmitFrame = CommandProvider.GetReadStorageDataPart2(ByUser, ByIndex);

                    TransmitSuccess = await TransmitAsync(TransmitFrame);

                    if (TransmitSuccess)
                    {
                        byte[] ReceiveFrame2 = await ReceiveAsync(TransmitFrame[1]);

                        if (ReceiveFrame2 != null)
                        {
                            // The record is built through CreateStorageDataRecord, not a direct
                            // constructor, and gets the user, the index and both replies in order.
                            ForaStorageDataRecord = CreateStorageDataRecord(ByUser, ByIndex, ReceiveFrame1, ReceiveFrame2);
                        }
                    }
                }
            }

            return ForaStorageDataRecord;
        }

        public override async Task<bool> TurnOffDeviceAsync()
        {
            byte[] TransmitFrame = CommandProvider.GetTurnOffTheDevice();

            // No reply is awaited, so true means only that the frame was sent.
            bool TransmitSuccess = await TransmitAsync(TransmitFrame);

            return TransmitSuccess;
        }

        public override async Task<bool> ClearOrDeleteAllMemoryAsync(byte ByUser)
        {
            byte[] TransmitFrame = CommandProvider.GetClearOrDeleteAllMemory(ByUser);

            // True means only that the clear command was transmitted for ByUser. No reply is read
            // to confirm that memory was cleared.
            bool TransmitSuccess = await TransmitAsync(TransmitFrame);

            return TransmitSuccess;
        }
    }
}
