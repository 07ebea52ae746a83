/*
 * Turns the first two data bytes of a frame into a model number string.
 */
namespace DralaTix.Meter.Fora
{
    /// <summary>
    /// 裝置型號
    /// </summary>
    public class ForaDeviceModelRecord : ForaRecord
    {

        protected override string DebuggerDisplay
        {
            get
            {
                return Model;
            }
        }

        /// <summary>
        /// 型號
        /// </summary>
        public string Model
        {
            // Decimal, not hex: Data1 then Data0, each padded to two digits. Example: Data1 0x32
            // and Data0 0x07 give "5007". A byte of 100 or more adds a third digit.
            get { return Frame1.Data1.ToString().PadLeft(2, '0') + Frame1.Data0.ToString().PadLeft(2, '0'); }
        }
        /// <summary>
        /// 型號記錄
        /// </summary>
        public ForaDeviceModelRecord(byte[] ByFrame) : base(ByFrame)
        {

        }

    }
}
