/*
 * Android side of the Bluetooth LE connector, built on a nexus BLE adapter obtained once per
 * instance from the current activity. Opening and closing enable and disable that adapter, the
 * static methods pass activity setup and activity results on to the adapter library, and device
 * addresses are read from the native Android device and turned into bytes.
 */
using System.Threading.Tasks;
using Android.App;
using Android.Bluetooth;
using Android.Content;
using nexus.core;
using nexus.core.text;
using nexus.protocols.ble;
using Plugin.BLE.Abstractions.Contracts;
using DralaTix.Droid;

namespace DralaTix.Bluetooth.Le.Droid
{
    using Native = DralaTix.Bluetooth.Le.BluetoothLeConnector;

    [Implementation]
    public class BluetoothLeConnector : Native
    {
        /// <summary>
        /// Set once in the constructor and used by both OpenAsync and CloseAsync.
        /// </summary>
        private IBluetoothLowEnergyAdapter _Adapter;

        public BluetoothLeConnector()
        {
            _Adapter = BluetoothLowEnergyAdapter.ObtainDefaultAdapter(DralaTix.Droid.Environments.CurrentActivity);
        }

        public override Task OpenAsync()
        {
            return _Adapter.EnableAdapter();
        }

        public override Task CloseAsync()
        {
            return _Adapter.DisableAdapter();
        }

        public static void Initailize(Activity ByActivity)
        {
            BluetoothLowEnergyAdapter.Init(ByActivity);
        }

        public static void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            BluetoothLowEnergyAdapter.OnActivityResult(requestCode, resultCode, data);
        }

        protected override string GetAddress(IDevice ByDevice)
        {
            // Devices not backed by an Android BluetoothDevice get a null address.
            var device = ByDevice.NativeDevice as BluetoothDevice;
            if (device == null)
            {
                return null;
            }
            var address = device.Address;
            return address;
        }

        protected override byte[] GetAddressAsBytes(IDevice ByDevice)
        {
            var address = GetAddress(ByDevice);
            // A null or empty address yields null rather than an empty array.
            if (string.IsNullOrEmpty(address))
            {
                return null;
            }
            // For example "aa:bb:cc:dd:ee:ff" becomes "AABBCCDDEEFF", twelve hex digits that
            // decode to six bytes.
            var hex = address.Replace(":", string.Empty).ToUpperInvariant();
            var result = hex.DecodeAsBase16(false);
            return result;
        }
    }
}
