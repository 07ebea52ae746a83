/*
 * Wraps Plugin.BLE's shared CrossBluetoothLE instance. The constructor hooks the adapter's
 * discovery event. Each device found is wrapped with the address a subclass reads and raised again
 * as PeripheralDiscovered, and Dispose unhooks the handler. Scanning goes straight to the adapter,
 * while switching the radio and reading addresses are left to each platform's subclass.
 */
using System;
using System.Threading.Tasks;
using Plugin.BLE;
using Plugin.BLE.Abstractions.Contracts;
using Plugin.BLE.Abstractions.EventArgs;

namespace DralaTix.Bluetooth.Le
{
    /// <summary>
    /// Scans through Plugin.BLE's adapter and hands each device on as a BluetoothLePeripheral.
    /// Plugin.BLE can neither switch the radio nor read a device's address, so each platform's
    /// connector does those.
    /// </summary>
    public abstract class BluetoothLeConnector : IBluetoothLeConnector
    {
        private IBluetoothLE _BluetoothLE;

        protected BluetoothLeConnector()
        {
            _BluetoothLE = CrossBluetoothLE.Current;
            // Hooking in the constructor means discoveries reach this connector from the moment it
            // is made, and the handler stays attached until Dispose removes it.
            _BluetoothLE.Adapter.DeviceDiscovered += OnDeviceDiscovered;
        }

        public bool Support => _BluetoothLE.IsAvailable;

        public bool Enabled => _BluetoothLE.IsOn;

        public event EventHandler<PeripheralEventArgs> PeripheralDiscovered;

        public abstract Task OpenAsync();

        public abstract Task CloseAsync();

        protected abstract string GetAddress(IDevice ByDevice);

        protected abstract byte[] GetAddressAsBytes(IDevice ByDevice);

        public Task BeginScanDevicesAsync()
        {
            return _BluetoothLE.Adapter.StartScanningForDevicesAsync();
        }

        public Task StopScanDevicesAsync()
        {
            return _BluetoothLE.Adapter.StopScanningForDevicesAsync();
        }

        private void OnDeviceDiscovered(object sender, DeviceEventArgs e)
        {
            // A new peripheral is built on every discovery event, so a device heard more than once
            // is handed on as a separate object each time, each with its own characteristic cache.
            var Peripheral = new BluetoothLePeripheral(_BluetoothLE.Adapter, e.Device, GetAddress(e.Device));
            PeripheralDiscovered?.Invoke(this, new PeripheralEventArgs(Peripheral));
        }

        public virtual void Dispose()
        {
            _BluetoothLE.Adapter.DeviceDiscovered -= OnDeviceDiscovered;
        }
    }
}
