/*
 * Defines the GD40 meter, marked as a blood glucose meter. It plugs ForaCommandProviderGD40 into
 * the generic base and parses stored readings into ForaGD40StorageDataRecord.
 */
using System;

namespace DralaTix.Meter.Fora
{
    public class ForaMeterGD40 : ForaMeter<ForaCommandProviderGD40>
    {
        public override MeterType Type
        {
            get 
            {
                return MeterType.BloodGlucoseMeter;
            }
        }

        public override string Name
        {
            get 
            {
                return "福爾倍康血糖測試系統";
            }
        }

        public override string Model
        {
            get 
            {
                return "GD40";
            }
        }

        public ForaMeterGD40(DralaTix.Bluetooth.Le.BluetoothLePeripheral ByPeripheral)
            : base(ByPeripheral)
        {
            // The image resource is the same one that ForaMeter.GetImage returns for "FORA GD40".
            this.Image = DralaTix.Meter.Environments.GetManifestResource(typeof(ForaMeter).Assembly, "DralaTix.Meter.Images.Fora.meter_GD40B.png");
        }

        protected override ForaCommandProviderGD40 CreateCommandProvider()
        {
            return new ForaCommandProviderGD40();
        }
        
        /// <summary>
        /// Returns null if either frame is missing, and otherwise returns a GD40-specific record.
        /// </summary>
        protected override ForaStorageDataRecord CreateStorageDataRecord(byte ByUser, byte ByIndex, byte[] ByFrame, byte[] ByFrame2)
        {
            ForaGD40StorageDataRecord Result = null;
            if (ByFrame != null && ByFrame2 != null)
            {
                Result = new ForaGD40StorageDataRecord(ByUser, ByIndex, ByFrame, ByFrame2);
            }

            return Result;
        }
    }
}
