/*
 * Gets the Bluetooth LE connector registered for the platform and checks that it is the Android
 * implementation. While the radio is closed, a scan finds nothing. After the radio is opened, a
 * scan must find each listed meter by name, with the same address and id. Exactly one of the Fora
 * and Microlife recognizers must claim each meter, and one of them must supply its image.
 */
using System.Collections.Concurrent;
using System.Threading.Tasks;
using DralaTix;
using DralaTix.Bluetooth.Le;
using DralaTix.Meter.Fora;
using DralaTix.Meter.Microlife;
using Xunit;

namespace HealthSteward.Tests.Meters
{
    /// <summary>
    /// xUnit runs tests in the same collection one at a time, so tests sharing the radio don't
    /// interleave.
    /// </summary>
    [Collection("Bluetooth")]
    public class ConnectorTests
    {
        [Fact]
        public async Task DroidConnectorOpensTheRadioAndFindsTheMetersByNameAndAddress()
        {
            var Meters = StandInMeters.All;
            using (var Connector = ImplementorHelper.Get<IBluetoothLeConnector>(true))
            {
                Assert.IsType<DralaTix.Bluetooth.Le.Droid.BluetoothLeConnector>(Connector);
                Assert.True(Connector.Support);
                var Found = new ConcurrentDictionary<string, BluetoothLePeripheral>();
                // Keyed by name, so a later discovery of the same name replaces the earlier one.
                Connector.PeripheralDiscovered += (sender, e) => Found[e.Peripheral.Name] = e.Peripheral;

                await Connector.CloseAsync();
                Assert.False(Connector.Enabled);
                await Connector.BeginScanDevicesAsync();
                Assert.Empty(Found);

                await Connector.OpenAsync();
                Assert.True(Connector.Enabled);
                await Connector.BeginScanDevicesAsync();
                foreach (var Meter in Meters)
                {
                    var Peripheral = Found[Meter.Name];
                    Assert.Equal(Meter.Address, Peripheral.Address);
                    Assert.Equal(Meter.Id, Peripheral.Id);
                    // Two bools being unequal means exactly one of the two vendors claims the
                    // peripheral.
                    Assert.NotEqual(ForaMeter.IsForaMeter(Peripheral), MicrolifeMeter.IsMicrolifeMeter(Peripheral));
                    Assert.NotNull(ForaMeter.GetImage(Peripheral) ?? MicrolifeMeter.GetImage(Peripheral));
                }
            }
        }
    }
}
