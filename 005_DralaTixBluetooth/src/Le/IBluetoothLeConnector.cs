using System;
using System.Threading.Tasks;

namespace DralaTix.Bluetooth.Le
{
    /// <summary>
    /// The phone's Bluetooth LE side: its radio, and the scan that finds peripherals.
    /// </summary>
    public interface IBluetoothLeConnector : IDisposable
    {
        /// <summary>
        /// Whether the phone has Bluetooth LE.
        /// </summary>
        bool Support { get; }

        /// <summary>
        /// Whether the radio is on.
        /// </summary>
        bool Enabled { get; }

        event EventHandler<PeripheralEventArgs> PeripheralDiscovered;

        /// <summary>
        /// Turns the radio on.
        /// </summary>
        Task OpenAsync();

        /// <summary>
        /// Turns the radio off.
        /// </summary>
        Task CloseAsync();

        /// <summary>
        /// Starts a scan; each peripheral heard raises PeripheralDiscovered. The task ends with the
        /// scan, so a caller need not wait for it.
        /// </summary>
        Task BeginScanDevicesAsync();

        Task StopScanDevicesAsync();
    }
}
