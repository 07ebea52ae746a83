// A stand-in for the Android API, written for this project: the phone's Bluetooth radio and the
// remote devices it sees. The radio starts switched on; ble.net's stand-in switches it, Plugin.BLE's
// stand-in reads it and names its devices by their address.
namespace Android.Bluetooth
{
    public class BluetoothAdapter
    {
        public static BluetoothAdapter DefaultAdapter { get; } = new BluetoothAdapter();

        public bool IsEnabled { get; private set; } = true;

        public bool Enable()
        {
            IsEnabled = true;
            return true;
        }

        public bool Disable()
        {
            IsEnabled = false;
            return true;
        }
    }

    public class BluetoothDevice
    {
        public BluetoothDevice(string ByAddress)
        {
            Address = ByAddress;
        }

        /// <summary>
        /// The device's hardware address, "AA:BB:CC:DD:EE:FF".
        /// </summary>
        public string Address { get; }
    }
}
