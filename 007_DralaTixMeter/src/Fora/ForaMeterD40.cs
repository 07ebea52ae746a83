/*
 * Defines the D40 meter, which the type marks as both a blood pressure and a blood glucose meter.
 * It plugs ForaCommandProviderD40 into the generic base and parses stored readings into
 * ForaD40StorageDataRecord.
 */
using System;

namespace DralaTix.Meter.Fora
{
    public class ForaMeterD40 : ForaMeter<ForaCommandProviderD40>
    {
        public override MeterType Type
        {
            get 
            {
                // Both flags are combined, so callers testing either flag will match this model.
                return MeterType.BloodPressureMeter | MeterType.BloodGlucoseMeter;
            }
        }

        public override string Name
        {
            get 
            {
                return "福爾益康語音型2合1血糖血壓測試系統";
            }
        }

        public override string Model
        {
            get 
            {
                return "D40";
            }
        }

        public ForaMeterD40(DralaTix.Bluetooth.Le.BluetoothLePeripheral ByPeripheral)
            : base(ByPeripheral)
        {
            // The image resource is the same one that ForaMeter.GetImage returns for "FORA D40".
            this.Image = DralaTix.Meter.Environments.GetManifestResource(typeof(ForaMeter).Assembly, "DralaTix.Meter.Images.Fora.meter_D40B.png");
        }

        protected override ForaCommandProviderD40 CreateCommandProvider()
        {
            return new ForaCommandProviderD40();
        }
        
        /// <summary>
        /// Returns null if either frame is missing, and otherwise returns a D40-specific record.
        /// </summary>
        protected override ForaStorageDataRecord CreateStorageDataRecord(byte ByUser, byte ByIndex, byte[] ByFrame, byte[] ByFrame2)
        {
            ForaD40StorageDataRecord Result = null;
            if (ByFrame != null && ByFrame2 != null)
            {
                Result = new ForaD40StorageDataRecord(ByUser, ByIndex, ByFrame, ByFrame2);
            }

            return Result;
        }
    }
}
