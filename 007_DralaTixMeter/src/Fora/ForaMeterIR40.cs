/*
 * Defines the IR40 meter, marked as a temperature meter. It plugs ForaCommandProviderIR40 into the
 * generic base and parses stored readings into ForaIR40StorageDataRecord.
 */
using System;

namespace DralaTix.Meter.Fora
{
    public class ForaMeterIR40 : ForaMeter<ForaCommandProviderIR40>
    {
        public override MeterType Type
        {
            get 
            {
                return MeterType.TemperatureMeter;
            }
        }

        public override string Name
        {
            get 
            {
                return "福爾額溫槍";
            }
        }

        public override string Model
        {
            get 
            {
                return "IR40";
            }
        }

        public ForaMeterIR40(DralaTix.Bluetooth.Le.BluetoothLePeripheral ByPeripheral)
            : base(ByPeripheral)
        {
            // The image resource is the same one that ForaMeter.GetImage returns for "FORA IR40".
            this.Image = DralaTix.Meter.Environments.GetManifestResource(typeof(ForaMeter).Assembly, "DralaTix.Meter.Images.Fora.meter_IR40.png");
        }

        protected override ForaCommandProviderIR40 CreateCommandProvider()
        {
            return new ForaCommandProviderIR40();
        }
        
        /// <summary>
        /// Returns null if either frame is missing, and otherwise returns an IR40-specific record.
        /// </summary>
        protected override ForaStorageDataRecord CreateStorageDataRecord(byte ByUser, byte ByIndex, byte[] ByFrame, byte[] ByFrame2)
        {
            ForaIR40StorageDataRecord Result = null;
            if (ByFrame != null && ByFrame2 != null)
            {
                Result = new ForaIR40StorageDataRecord(ByUser, ByIndex, ByFrame, ByFrame2);
            }

            return Result;
        }
    }
}
