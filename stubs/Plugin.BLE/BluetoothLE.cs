// A stand-in for the Plugin.BLE package (its Android build), written for this project. The phone's
// radio is stubs/Android's BluetoothAdapter; a scan hears every device in Meters.MeterDevices.All
// while the radio is on; a device answers what is written to its characteristics with
// notifications, delivered in order and after the write returns, as a peripheral's would be.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.Bluetooth;
using Plugin.BLE.Abstractions;
using Plugin.BLE.Abstractions.Contracts;
using Plugin.BLE.Abstractions.EventArgs;
using Plugin.BLE.Meters;

namespace Plugin.BLE
{
    public static class CrossBluetoothLE
    {
        public static IBluetoothLE Current { get; } = new BleImplementation();
    }

    public class BleImplementation : IBluetoothLE
    {
        public BluetoothState State => BluetoothAdapter.DefaultAdapter.IsEnabled ? BluetoothState.On : BluetoothState.Off;

        public bool IsAvailable => true;

        public bool IsOn => State == BluetoothState.On;

        public IAdapter Adapter { get; } = new Adapter();
    }

    public class Adapter : IAdapter
    {
        public event EventHandler<DeviceEventArgs> DeviceDiscovered;

        public bool IsScanning { get; private set; }

        private static readonly TimeSpan AdvertisingInterval = TimeSpan.FromMilliseconds(100);

        /// <summary>
        /// Reports each device in range once and ends when all were heard, or when stopped.
        /// </summary>
        public async Task StartScanningForDevicesAsync(CancellationToken cancellationToken = default)
        {
            // The devices' advertisements are heard an advertising interval after the scan starts.
            await Task.Delay(AdvertisingInterval);
            if (!BluetoothAdapter.DefaultAdapter.IsEnabled)
            {
                return;
            }
            IsScanning = true;
            Device[] Devices;
            lock (MeterDevices.All)
            {
                Devices = MeterDevices.All.ToArray();
            }
            foreach (var Device in Devices)
            {
                if (!IsScanning || cancellationToken.IsCancellationRequested)
                {
                    break;
                }
                DeviceDiscovered?.Invoke(this, new DeviceEventArgs { Device = Device });
            }
            IsScanning = false;
        }

        public Task StopScanningForDevicesAsync()
        {
            IsScanning = false;
            return Task.CompletedTask;
        }

        public Task ConnectToDeviceAsync(IDevice device, CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();
            ((Device)device).State = DeviceState.Connected;
            return Task.CompletedTask;
        }

        public Task DisconnectDeviceAsync(IDevice device)
        {
            ((Device)device).State = DeviceState.Disconnected;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// A peripheral with one service; subclasses say what it does with the bytes written to it.
    /// </summary>
    public abstract class Device : IDevice
    {
        /// <summary>
        /// The payload of one notification at Bluetooth LE's default ATT MTU of 23 bytes: longer
        /// replies come in several notifications.
        /// </summary>
        public const int NotificationSize = 20;

        private readonly object _Lock = new object();

        private Task _Sending = Task.CompletedTask;

        private Service _Service;

        private BluetoothDevice _NativeDevice;

        protected Device(Guid ByServiceId, params Guid[] ByCharacteristicIds)
        {
            _Service = new Service(this, ByServiceId, ByCharacteristicIds);
        }

        public string Name { get; set; }

        /// <summary>
        /// The hardware address, "AA:BB:CC:DD:EE:FF"; the Id is made from it, so it is the same in
        /// every scan.
        /// </summary>
        public string Address { get; set; }

        public Guid Id => Guid.Parse("00000000-0000-0000-0000-" + Address.Replace(":", string.Empty));

        public object NativeDevice => _NativeDevice ?? (_NativeDevice = new BluetoothDevice(Address));

        public DeviceState State { get; internal set; }

        public Task<IReadOnlyList<IService>> GetServicesAsync(CancellationToken cancellationToken = default)
        {
            return Task.FromResult<IReadOnlyList<IService>>(new IService[] { _Service });
        }

        public Task<IService> GetServiceAsync(Guid id, CancellationToken cancellationToken = default)
        {
            return Task.FromResult<IService>(_Service.Id == id ? _Service : null);
        }

        public void Dispose()
        {
            State = DeviceState.Disconnected;
        }

        /// <summary>
        /// What the device does with the bytes written to one of its characteristics.
        /// </summary>
        protected abstract void OnWritten(Guid ByCharacteristicId, byte[] ByData);

        internal void Write(Guid ByCharacteristicId, byte[] ByData)
        {
            if (State != DeviceState.Connected)
            {
                throw new InvalidOperationException(Name + " is not connected");
            }
            OnWritten(ByCharacteristicId, ByData);
        }

        /// <summary>
        /// Sends a reply on a characteristic, cut into notifications of NotificationSize bytes.
        /// </summary>
        protected void Notify(Guid ByCharacteristicId, byte[] ByReply)
        {
            var Characteristic = _Service.Characteristics.First(x => x.Id == ByCharacteristicId);
            for (int i = 0; i < ByReply.Length; i += NotificationSize)
            {
                var Chunk = ByReply.Skip(i).Take(NotificationSize).ToArray();
                Send(() => Characteristic.Notify(Chunk));
            }
        }

        /// <summary>
        /// The device switches itself off once what it was sending has gone: the link drops.
        /// </summary>
        protected void PowerOff()
        {
            Send(() => State = DeviceState.Disconnected);
        }

        private void Send(Action ByAction)
        {
            lock (_Lock)
            {
                _Sending = _Sending.ContinueWith(x => ByAction(), TaskScheduler.Default);
            }
        }
    }

    public class Service : IService
    {
        internal Service(Device ByDevice, Guid ById, Guid[] ByCharacteristicIds)
        {
            Id = ById;
            Characteristics = ByCharacteristicIds.Select(x => new Characteristic(ByDevice, this, x)).ToArray();
        }

        public Guid Id { get; }

        internal Characteristic[] Characteristics { get; }

        public Task<IReadOnlyList<ICharacteristic>> GetCharacteristicsAsync()
        {
            return Task.FromResult<IReadOnlyList<ICharacteristic>>(Characteristics);
        }

        public Task<ICharacteristic> GetCharacteristicAsync(Guid id)
        {
            return Task.FromResult<ICharacteristic>(Characteristics.FirstOrDefault(x => x.Id == id));
        }
    }

    public class Characteristic : ICharacteristic
    {
        private Device _Device;

        private bool _Updating;

        internal Characteristic(Device ByDevice, Service ByService, Guid ById)
        {
            _Device = ByDevice;
            Service = ByService;
            Id = ById;
        }

        public event EventHandler<CharacteristicUpdatedEventArgs> ValueUpdated;

        public Guid Id { get; }

        public IService Service { get; }

        public byte[] Value { get; private set; }

        public Task<bool> WriteAsync(byte[] data, CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();
            _Device.Write(Id, data);
            return Task.FromResult(true);
        }

        public Task StartUpdatesAsync()
        {
            _Updating = true;
            return Task.CompletedTask;
        }

        public Task StopUpdatesAsync()
        {
            _Updating = false;
            return Task.CompletedTask;
        }

        /// <summary>
        /// A notification reaches the phone only while the link is up and updates are on.
        /// </summary>
        internal void Notify(byte[] ByValue)
        {
            if (!_Updating || _Device.State != DeviceState.Connected)
            {
                return;
            }
            Value = ByValue;
            ValueUpdated?.Invoke(this, new CharacteristicUpdatedEventArgs(this));
        }
    }
}
