/*
 * Drives a FORA meter over one Bluetooth LE service and characteristic. It recognises FORA
 * peripherals by their advertised name, builds the matching model subclass and looks up its image,
 * and runs a request/reply exchange one command at a time. TransmitAsync takes the command byte of
 * the outgoing frame and registers a fresh completion source and byte buffer under that key before
 * writing. OnCharacteristicValueReceived appends each notification to that buffer and asks
 * ResolveData whether the reply is complete, and ReceiveAsync waits on the source for up to
 * Timeout. ConnectAsync discovers services and starts listening on the characteristic, and model
 * subclasses supply the device operations, reply framing and record parsing.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using DralaTix.Bluetooth.Le;

namespace DralaTix.Meter.Fora
{
    public abstract class ForaMeter: BluetoothLeMeterBase, IForaMeter
    {
        /// <summary>
        /// The same service and characteristic ids are used both for writing command frames and for
        /// listening for replies.
        /// </summary>
        private System.Guid _ServiceId;
        private System.Guid _CharacteristicId;

        /// <summary>
        /// This holds the command byte of the most recent transmit. Every incoming notification is
        /// credited to it, so a second transmit before a reply has finished sends the rest of that
        /// reply into the new command's buffer.
        /// </summary>
        private byte _CurrentCommand;
        /// <summary>
        /// These sources are keyed by command byte, and TransmitAsync replaces the source for a
        /// command each time that command is sent.
        /// </summary>
        private ConcurrentDictionary<byte, TaskCompletionSource<byte[]>> _CommandCompletionSources;
        /// <summary>
        /// Reply bytes collected so far for each command byte. ResolveData is shown the whole
        /// buffer, not just the latest notification.
        /// </summary>
        private ConcurrentDictionary<byte, List<byte>> _CommandDataBuffer;

        public abstract string Name { get; }
        public abstract string Model { get; }

        public override string Manufacturer
        {
            get 
            {
                return "FORA";
            }
        }

        public ForaMeter(DralaTix.Bluetooth.Le.BluetoothLePeripheral ByPeripheral)
            : base(ByPeripheral)
        {
            // Timeout limits both the write's cancellation in TransmitAsync and the wait in
            // ReceiveAsync.
            Timeout = TimeSpan.FromMinutes(1);

            this._ServiceId = System.Guid.Parse("00001523-1212-efde-1523-785feabcd123");
            this._CharacteristicId = Guid.Parse("00001524-1212-efde-1523-785feabcd123");

            this._CommandCompletionSources = new ConcurrentDictionary<byte, TaskCompletionSource<byte[]>>();
            this._CommandDataBuffer = new ConcurrentDictionary<byte, List<byte>>();
        }

        /// <summary>
        /// A peripheral with no name is never treated as a FORA meter.
        /// </summary>
        public static bool IsForaMeter(DralaTix.Bluetooth.Le.BluetoothLePeripheral ByPeripheral)
        {
            if(ByPeripheral == null || string.IsNullOrEmpty(ByPeripheral.Name))
            {
                return false;
            }

            return IsForaMeter(ByPeripheral.Name);
        }

        public static bool IsForaMeter(string ByPeripheralName)
        {
            if(string.IsNullOrEmpty(ByPeripheralName))
            {
                return false;
            }

            // The match is a case-insensitive substring test after trimming. It accepts any name
            // containing FORA, which is broader than the exact names CreateMeter knows.
            string PeripheralName = ByPeripheralName.Trim().ToUpper();

            return PeripheralName.Contains("FORA");
        }

        /// <summary>
        /// Only five exact names, after trimming and upper-casing, produce a meter. For example, "
        /// fora d40 " becomes "FORA D40" and yields ForaMeterD40, while "FORA D40B" or an empty
        /// name yields null.
        /// </summary>
        public static IForaMeter CreateMeter(DralaTix.Bluetooth.Le.BluetoothLePeripheral ByPeripheral)
        {
            if (ByPeripheral == null || string.IsNullOrEmpty(ByPeripheral.Name))
            {
                return null;
            }

            IForaMeter Result = null;

            string PeripheralName = ByPeripheral.Name.Trim().ToUpper();
            switch(PeripheralName)
            {
                case "FORA D40":
                    {
                        Result = new ForaMeterD40(ByPeripheral);
                    }
                    break;
                case "FORA GD40":
                    {
                        Result = new ForaMeterGD40(ByPeripheral);
                    }
                    break;
                case "FORA P30 PLUS":
                    {
                        Result = new ForaMeterP30(ByPeripheral);
                    }
                    break;
                case "FORA W310":
                    {
                        Result = new ForaMeterW310(ByPeripheral);
                    }
                    break;
                case "FORA IR40":
                    {
                        Result = new ForaMeterIR40(ByPeripheral);
                    }
                    break;
            }
            return Result;
        }

        public static byte[] GetImage(DralaTix.Bluetooth.Le.BluetoothLePeripheral ByPeripheral)
        {
            if(ByPeripheral == null || string.IsNullOrEmpty(ByPeripheral.Name))
            {
                return null;
            }

            return GetImage(ByPeripheral.Name);
        }

        /// <summary>
        /// The name-to-image mapping matches CreateMeter and the subclass constructors, and an
        /// unknown name returns null.
        /// </summary>
        public static byte[] GetImage(string ByPeripheralName)
        {
            if(string.IsNullOrEmpty(ByPeripheralName))
            {
                return null;
            }

            byte[] Result = null;

            string PeripheralName = ByPeripheralName.Trim().ToUpper();
            switch(PeripheralName)
            {
                case "FORA D40":
                    {
                        Result = Environments.GetManifestResource
                        (typeof(ForaMeter).Assembly, "DralaTix.Meter.Images.Fora.meter_D40B.png");
                    }
                    break;
                case "FORA GD40":
                    {
                        Result = Environments.GetManifestResource
                        (typeof(ForaMeter).Assembly, "DralaTix.Meter.Images.Fora.meter_GD40B.png");
                    }
                    break;
                case "FORA P30 PLUS":
                    {
                        Result = Environments.GetManifestResource
                        (typeof(ForaMeter).Assembly, "DralaTix.Meter.Images.Fora.meter_P30.png");
                    }
                    break;
                case "FORA W310":
                    {
                        Result = Environments.GetManifestResource
                        (typeof(ForaMeter).Assembly, "DralaTix.Meter.Images.Fora.meter_W310.png");
                    }
                    break;
                case "FORA IR40":
                    {
                        Result = Environments.GetManifestResource
                        (typeof(ForaMeter).Assembly, "DralaTix.Meter.Images.Fora.meter_IR40.png");
                    }
                    break;
            }
            return Result;
        }

        /// <summary>
        /// A notification is dropped if no command has registered a source and buffer under
        /// _CurrentCommand.
        /// </summary>
        protected override void OnCharacteristicValueReceived(CharacteristicValueReceivedEventArgs e)
        {
            TaskCompletionSource<byte[]> Source;
            if (_CommandCompletionSources.TryGetValue(_CurrentCommand, out Source) == false)
            {
                return;
            }

            List<byte> List;
            if (_CommandDataBuffer.TryGetValue(_CurrentCommand, out List) == false)
            {
                return;
            }

            // The buffer grows across notifications, so ResolveData sees every byte received since
            // the transmit, not only this chunk.
            List.AddRange(e.Data);

            var Result = ResolveData(_CurrentCommand, List.ToArray());
            if (Result != null)
            {
                if (Result.Completed)
                {
                    // TrySetResult makes any later complete result for the same source a no-op
                    // instead of throwing.
                    Source.TrySetResult(Result.Data);
                }
            }
        }

        /// <summary>
        /// By default any data counts as a complete reply, so the first notification completes the
        /// command. Subclasses override this when a reply can span several notifications.
        /// </summary>
        protected virtual ResolveDataResult ResolveData(byte ByCommand, byte[] ByData)
        {
            return new ResolveDataResult(true, ByData);
        }

        protected Task WriteCharacteristic(byte[] ByData, System.Threading.CancellationTokenSource ByCancellationTokenSource = null)
        {
            return Peripheral.WriteCharactericValueAsync(this._ServiceId, this._CharacteristicId, ByData, ByCancellationTokenSource);
        }

        /// <summary>
        /// ByFrame must have at least two bytes, because index 1 is taken as the command byte that
        /// keys the reply.
        /// </summary>
        protected async Task<bool> TransmitAsync(byte[] ByFrame)
        {
            this._CurrentCommand = ByFrame[1];

            //! Clear
            TaskCompletionSource<byte[]> TaskCompletionSource;
            // The old source and buffer for this command byte are discarded, so replies never mix
            // with bytes from an earlier run of the same command.
            this._CommandCompletionSources.TryRemove(this._CurrentCommand, out TaskCompletionSource);

            List<byte> List;
            this._CommandDataBuffer.TryRemove(this._CurrentCommand, out List);

            //! Create
            TaskCompletionSource = new TaskCompletionSource<byte[]>();
            List = new List<byte>();

            //! Add
            this._CommandCompletionSources.TryAdd(this._CurrentCommand, TaskCompletionSource);
            this._CommandDataBuffer.TryAdd(this._CurrentCommand, List);

            #region Transmit
            // The write may be cancelled once Timeout has elapsed.
            CancellationTokenSource CancellationTokenSource = new CancellationTokenSource(this.Timeout);
            await WriteCharacteristic(ByFrame, CancellationTokenSource);
            #endregion

            // The method always reports true once the write has returned, and a failed write
            // reaches the caller as an exception from the awaited write.
            return true;
        }

        [Obsolete]
        protected Task<bool> TransmitIfSuccessedAsync(byte[] ByFrame)
        {
            // This token source is never cancelled, so the loop below ends only on a successful
            // transmit or on disposal.
            CancellationTokenSource CancellationTokenSource = new CancellationTokenSource();

            return TransmitIfSuccessedAsync(ByFrame, CancellationTokenSource);
        }

        [Obsolete]
        protected async Task<bool> TransmitIfSuccessedAsync(byte[] ByFrame, System.Threading.CancellationTokenSource ByCancellationTokenSource)
        {
            bool Result = true;
            while (true)
            {
                if (this.Disposed)
                {
                    Result = false;
                    break;
                }
                if(ByCancellationTokenSource != null && ByCancellationTokenSource.IsCancellationRequested)
                {
                    Result = false;
                    break;
                }
                try
                {
                    bool Successed = await TransmitAsync(ByFrame);
                    if (Successed)
                    {
                        break;
                    }
                }
                catch
                {
                }
            }

            return Result;
        }

        /// <summary>
        /// This must follow TransmitAsync for the same command byte. Without a registered source it
        /// returns null at once.
        /// </summary>
        protected async Task<byte[]> ReceiveAsync(byte ByCommand)
        {
            TaskCompletionSource<byte[]> TaskCompletionSource;
            if (this._CommandCompletionSources.TryGetValue(ByCommand, out TaskCompletionSource) == false)
            {
                return null;
            }

            byte[] Frame = null;

            TimeSpan TimeSpan = this.Timeout;

            // The method waits for either the reply or Timeout, and returns null on timeout. The
            // source stays registered, so a late reply can still complete it.
            Task WhenAnyTask = await Task.WhenAny(TaskCompletionSource.Task, Task.Delay(TimeSpan));
            if (WhenAnyTask.Equals(TaskCompletionSource.Task))
            {
                Frame = await TaskCompletionSource.Task;
            }

            return Frame;
        }

        [Obsolete]
        protected Task<byte[]> ReceiveMultiAsync(byte ByCommand, int ByCount)
        {
            System.Threading.CancellationTokenSource CancellationTokenSource = new System.Threading.CancellationTokenSource();
            return this.ReceiveMultiAsync(ByCommand, ByCount, CancellationTokenSource);
        }

        [Obsolete]
        protected async Task<byte[]> ReceiveMultiAsync(byte ByCommand, int ByCount, System.Threading.CancellationTokenSource ByCancellationTokenSource)
        {
            List<Byte> List = new List<byte>();
            int Count = 1;
            while (true)
            {
                if (ByCancellationTokenSource != null && ByCancellationTokenSource.IsCancellationRequested)
                {
                    break;
                }
                if (Count > ByCount)
                {
                    break;
                }

                TaskCompletionSource<byte[]> TaskCompletionSource;
                if (this._CommandCompletionSources.TryGetValue(ByCommand, out TaskCompletionSource) == false)
                {
                    break;
                }
                
                byte[] Frame = await TaskCompletionSource.Task;
                List.AddRange(Frame);

                Count++;
            }

            return List.ToArray();
        }

        /// <summary>
        /// The method returns null unless both frames are present. Subclasses override it to build
        /// their own record type.
        /// </summary>
        protected virtual ForaStorageDataRecord CreateStorageDataRecord(byte ByUser, byte ByIndex, byte[] ByFrame, byte[] ByFrame2)
        {
            ForaStorageDataRecord Result = null;
            if (ByFrame != null && ByFrame2 != null)
            {
                Result = new ForaStorageDataRecord(ByUser, ByIndex, ByFrame, ByFrame2);
            }

            return Result;
        }

        #region IForaMeter Members

        public abstract Task<ForaDeviceClockTimeRecord> GetDeviceClockTimeRecordAsync();

        public abstract Task<ForaDeviceModelRecord> GetReadDeviceModelRecordAsync();

        public abstract Task<ForaDeviceSerialNumberRecord> GetDeviceSerialNumberRecordAsync();

        public abstract Task<ForaStorageDataCountRecord> GetStorageDataCountRecordAsync(byte ByUser);

        public abstract Task<ForaStorageDataRecord> GetStorageDataRecordAsync(byte ByUser, byte ByIndex);

        public abstract Task<bool> ClearOrDeleteAllMemoryAsync(byte ByUser);

        public abstract Task<bool> TurnOffDeviceAsync();
        #endregion

        #region BluetoothLeMeterBase Members

        /// <summary>
        /// Services are discovered before listening, and the subscription is set up before any
        /// command is sent.
        /// </summary>
        public override async Task ConnectAsync(CancellationTokenSource ByCancellationTokenSource = null)
        {
            await base.ConnectAsync(null);

            await Peripheral.FindServices(null);

            await this.Peripheral.ListenCharactericAsync(this._ServiceId, this._CharacteristicId);
        }

        /// <summary>
        /// The meter stops listening to the characteristic before the base disconnect.
        /// </summary>
        public override async Task DisconnectAsync()
        {
            await this.Peripheral.StopListenCharactericAsync(this._ServiceId, this._CharacteristicId);

            await base.DisconnectAsync();
        }
        #endregion
    }
}
