/*
 * Wraps a Bluetooth LE peripheral as a meter. The constructor subscribes to the peripheral's value
 * notifications and forwards each one to an abstract handler that derived meters implement.
 * Connect and disconnect pass straight through to the peripheral, and Dispose detaches the
 * subscription.
 */
namespace DralaTix.Meter
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;
    using DralaTix.Bluetooth.Le;

    public abstract class BluetoothLeMeterBase : MeterBase, IBluetoothLeMeter
    {
        public TimeSpan Timeout { get; set; }

        /// <summary>
        /// 裝置本體
        /// </summary>
        private BluetoothLePeripheral _Peripheral;

        private bool _Disposed;

        protected BluetoothLePeripheral Peripheral { get => _Peripheral; }

        public bool Disposed { get => _Disposed; }

        public override bool IsConnected { get => _Peripheral.IsConnected; }

        public BluetoothLeMeterBase(BluetoothLePeripheral ByPeripheral)
        {
            // Infinite by default, so a derived meter that races Task.Delay(Timeout) against a
            // reply waits for the reply alone.
            Timeout = System.Threading.Timeout.InfiniteTimeSpan;
            _Peripheral = ByPeripheral;
            _Peripheral.CharacteristicValueReceived += OnCharacteristicValueReceived;
        }

        public override void Dispose()
        {
            if (!(_Peripheral is null))
            {
                _Peripheral.CharacteristicValueReceived -= OnCharacteristicValueReceived;
                // The handler is already detached at this point, so no more notifications reach
                // this meter; the peripheral is disposed and its reference cleared only while it
                // is still connected.
                if (_Peripheral.IsConnected)
                {
                    _Peripheral.Dispose();
                    _Peripheral = null;
                }
            }

            _Disposed = true;
        }

        protected abstract void OnCharacteristicValueReceived(Bluetooth.Le.CharacteristicValueReceivedEventArgs e);

        private void OnCharacteristicValueReceived(object sender, CharacteristicValueReceivedEventArgs e) => OnCharacteristicValueReceived(e);

        public virtual Task ConnectAsync(CancellationTokenSource ByCancellationTokenSource = null) => _Peripheral.ConnectAsync(ByCancellationTokenSource);

        public virtual Task DisconnectAsync() => _Peripheral.DisconnectAsync();
    }
}
