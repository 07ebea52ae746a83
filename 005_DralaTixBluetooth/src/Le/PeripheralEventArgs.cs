/*
 * Carries the peripheral built for one discovery from BluetoothLeConnector to PeripheralDiscovered
 * handlers.
 */
using System;

namespace DralaTix.Bluetooth.Le
{
    public class PeripheralEventArgs : EventArgs
    {
        public PeripheralEventArgs(BluetoothLePeripheral ByPeripheral)
        {
            Peripheral = ByPeripheral;
        }

        public BluetoothLePeripheral Peripheral { get; }
    }
}
