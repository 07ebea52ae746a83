/*
 * Defines the P30 meter, marked as a blood pressure meter. It plugs ForaCommandProviderP30 into
 * the generic base and parses stored readings into ForaP30StorageDataRecord.
 */
using System;

namespace DralaTix.Meter.Fora
{
    public class ForaMeterP30 : ForaMeter<ForaCommandProviderP30>
    {
        public override MeterType Type
        {
            get 
            {
                return MeterType.BloodPressureMeter;
            }
        }

        public override string Name
        {
            get 
            {
                return "福爾數位臂式血壓機";
            }
        }

        public override string Model
        {
            get 
            {
                return "P30";
            }
        }

        public ForaMeterP30(DralaTix.Bluetooth.Le.BluetoothLePeripheral ByPeripheral)
            : base(ByPeripheral)
        {
            // The image resource is the same one that ForaMeter.GetImage returns for "FORA P30
            // PLUS".
            this.Image = DralaTix.Meter.Environments.GetManifestResource(typeof(ForaMeter).Assembly, "DralaTix.Meter.Images.Fora.meter_P30.png");
        }

        protected override ForaCommandProviderP30 CreateCommandProvider()
        {
            return new ForaCommandProviderP30();
        }

        /// <summary>
        /// Returns null if either frame is missing, and otherwise returns a P30-specific record.
        /// </summary>
        protected override ForaStorageDataRecord CreateStorageDataRecord(byte ByUser, byte ByIndex, byte[] ByFrame, byte[] ByFrame2)
        {
            ForaP30StorageDataRecord Result = null;
            if (ByFrame != null && ByFrame2 != null)
            {
                Result = new ForaP30StorageDataRecord(ByUser, ByIndex, ByFrame, ByFrame2);
            }

            return Result;
        }
    }
}
