/*
 * Carries one notification from BluetoothLePeripheral. The service and characteristic ids tell
 * which listened characteristic sent it, so one handler can serve several. Data holds the same
 * array the constructor received.
 */
using System;

namespace DralaTix.Bluetooth.Le
{
    /// <summary>
    /// One notification of a characteristic's value.
    /// </summary>
    public class CharacteristicValueReceivedEventArgs : EventArgs
    {
        public CharacteristicValueReceivedEventArgs(Guid ByServiceId, Guid ByCharacteristicId, byte[] ByData)
        {
            ServiceId = ByServiceId;
            CharacteristicId = ByCharacteristicId;
            Data = ByData;
        }

        public Guid ServiceId { get; }

        public Guid CharacteristicId { get; }

        public byte[] Data { get; }
    }
}
