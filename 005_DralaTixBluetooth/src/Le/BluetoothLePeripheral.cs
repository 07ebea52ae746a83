/*
 * Wraps one discovered device for connecting, writing and listening. The connector's adapter and
 * the device are kept for connect and disconnect. Characteristics are cached by service and
 * characteristic id, filled in bulk by FindServices or one at a time on first use. Every
 * characteristic that is listened to routes its updates through one handler, which raises
 * CharacteristicValueReceived with this peripheral as sender.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;
using Plugin.BLE.Abstractions;
using Plugin.BLE.Abstractions.Contracts;
using Plugin.BLE.Abstractions.EventArgs;

namespace DralaTix.Bluetooth.Le
{
    /// <summary>
    /// A device found by a scan: its link, and the characteristics the meters write to and listen
    /// to, through Plugin.BLE's adapter, device, service and characteristic.
    /// </summary>
    public class BluetoothLePeripheral : IDisposable
    {
        private IAdapter _Adapter;

        private IDevice _Device;

        /// <summary>
        /// The key pairs service id with characteristic id, because a characteristic id alone need
        /// not be unique across services. Returning the same cached object each time keeps listener
        /// hookups on the object that was subscribed.
        /// </summary>
        private ConcurrentDictionary<Tuple<Guid, Guid>, ICharacteristic> _Characteristics;

        internal BluetoothLePeripheral(IAdapter ByAdapter, IDevice ByDevice, string ByAddress)
        {
            _Adapter = ByAdapter;
            _Device = ByDevice;
            Address = ByAddress;
            _Characteristics = new ConcurrentDictionary<Tuple<Guid, Guid>, ICharacteristic>();
        }

        public Guid Id => _Device.Id;

        public string Name => _Device.Name;

        public string Address { get; }

        /// <summary>
        /// This reads the device state live on each access, so it follows disconnections without
        /// any bookkeeping here.
        /// </summary>
        public bool IsConnected => _Device.State == DeviceState.Connected;

        /// <summary>
        /// Raised once for each notification of a characteristic that is listened to.
        /// </summary>
        public event EventHandler<CharacteristicValueReceivedEventArgs> CharacteristicValueReceived;

        public Task ConnectAsync(CancellationTokenSource ByCancellationTokenSource = null)
        {
            // A null token source falls back to CancellationToken.None, so the connect can then
            // only end by finishing or failing.
            return _Adapter.ConnectToDeviceAsync(_Device, cancellationToken: ByCancellationTokenSource?.Token ?? CancellationToken.None);
        }

        public Task DisconnectAsync()
        {
            return _Adapter.DisconnectDeviceAsync(_Device);
        }

        /// <summary>
        /// Discovers the device's services and their characteristics.
        /// </summary>
        public async Task FindServices(CancellationTokenSource ByCancellationTokenSource)
        {
            var Services = await _Device.GetServicesAsync(ByCancellationTokenSource?.Token ?? CancellationToken.None);
            foreach (var Service in Services)
            {
                foreach (var Characteristic in await Service.GetCharacteristicsAsync())
                {
                    // Assigning through the indexer means running FindServices again replaces
                    // cached entries with the newly found objects instead of throwing on duplicate
                    // keys.
                    _Characteristics[Tuple.Create(Service.Id, Characteristic.Id)] = Characteristic;
                }
            }
        }

        public async Task ListenCharactericAsync(Guid ByServiceId, Guid ByCharacteristicId)
        {
            var Characteristic = await GetCharacteristicAsync(ByServiceId, ByCharacteristicId);
            // Detaching before attaching keeps the handler on the characteristic at most once, so
            // listening twice to the same pair still raises one event per notification.
            Characteristic.ValueUpdated -= OnValueUpdated;
            Characteristic.ValueUpdated += OnValueUpdated;
            await Characteristic.StartUpdatesAsync();
        }

        public async Task StopListenCharactericAsync(Guid ByServiceId, Guid ByCharacteristicId)
        {
            var Characteristic = await GetCharacteristicAsync(ByServiceId, ByCharacteristicId);
            // The handler is detached before updates are stopped, so nothing from this
            // characteristic is passed on after this point.
            Characteristic.ValueUpdated -= OnValueUpdated;
            await Characteristic.StopUpdatesAsync();
        }

        public async Task WriteCharactericValueAsync(Guid ByServiceId, Guid ByCharacteristicId, byte[] ByData, CancellationTokenSource ByCancellationTokenSource = null)
        {
            var Characteristic = await GetCharacteristicAsync(ByServiceId, ByCharacteristicId);
            await Characteristic.WriteAsync(ByData, ByCancellationTokenSource?.Token ?? CancellationToken.None);
        }

        /// <summary>
        /// A characteristic found before is used again, so its listeners stay on it; otherwise it is
        /// looked up in its service.
        /// </summary>
        private async Task<ICharacteristic> GetCharacteristicAsync(Guid ByServiceId, Guid ByCharacteristicId)
        {
            var Key = Tuple.Create(ByServiceId, ByCharacteristicId);
            if (_Characteristics.TryGetValue(Key, out var Result))
            {
                return Result;
            }
            // On a cache miss the service is looked up on the device by id, then the
            // characteristic inside it. The result is stored so later calls for the same pair get
            // this same object.
            var Service = await _Device.GetServiceAsync(ByServiceId);
            Result = await Service.GetCharacteristicAsync(ByCharacteristicId);
            _Characteristics[Key] = Result;
            return Result;
        }

        private void OnValueUpdated(object sender, CharacteristicUpdatedEventArgs e)
        {
            var Characteristic = e.Characteristic;
            // The ids come from the characteristic that fired, so one subscriber can tell several
            // listened characteristics apart. Value is read as it stands when the event is raised.
            CharacteristicValueReceived?.Invoke(this, new CharacteristicValueReceivedEventArgs(Characteristic.Service.Id, Characteristic.Id, Characteristic.Value));
        }

        /// <summary>
        /// Drops the link.
        /// </summary>
        public void Dispose()
        {
            // Only the device is disposed. The adapter is shared with the connector and every
            // other peripheral it made, so it is left untouched.
            _Device.Dispose();
        }
    }
}
