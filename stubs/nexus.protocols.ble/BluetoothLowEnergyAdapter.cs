// A stand-in for ble.net (nexus.protocols.ble), written for this project: the Android adapter that
// switches the phone's Bluetooth radio (stubs/Android's BluetoothAdapter) on and off. On the phone
// enabling asks the user through the activity given to Init; here the user agrees at once, so no
// activity result is ever pending.
using System.Threading.Tasks;
using Android.App;
using Android.Bluetooth;
using Android.Content;

namespace nexus.protocols.ble
{
    public interface IBluetoothLowEnergyAdapter
    {
        Task<bool> EnableAdapter();

        Task<bool> DisableAdapter();
    }

    public class BluetoothLowEnergyAdapter : IBluetoothLowEnergyAdapter
    {
        private BluetoothAdapter _Adapter;

        private BluetoothLowEnergyAdapter(BluetoothAdapter ByAdapter)
        {
            _Adapter = ByAdapter;
        }

        /// <summary>
        /// On the phone the activity is what an enable request asks the user through; here nobody
        /// is asked, so it is not kept.
        /// </summary>
        public static void Init(Activity ByActivity)
        {
        }

        public static IBluetoothLowEnergyAdapter ObtainDefaultAdapter(Context ByContext)
        {
            return new BluetoothLowEnergyAdapter(BluetoothAdapter.DefaultAdapter);
        }

        public static void OnActivityResult(int ByRequestCode, Result ByResultCode, Intent ByData)
        {
        }

        public Task<bool> EnableAdapter()
        {
            return Task.FromResult(_Adapter.Enable());
        }

        public Task<bool> DisableAdapter()
        {
            return Task.FromResult(_Adapter.Disable());
        }
    }
}
