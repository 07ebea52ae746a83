/*
 * Builds a device serial number string from the data bytes of two frames. Only the two-frame
 * constructor gives a usable record, because the serial number reads Frame2.
 */
using System;

namespace DralaTix.Meter.Fora
{
    /// <summary>
    /// 產品序號
    /// </summary>
    public class ForaDeviceSerialNumberRecord : ForaRecord
    {
        /// <summary>
        /// 產品序號記錄
        /// </summary>
        /// <param name="ByFrame"></param>
        public ForaDeviceSerialNumberRecord(byte[] ByFrame) : base(ByFrame)
        {
            Initialize();
        }
        /// <summary>
        /// 產品序號記錄
        /// </summary>
        /// <param name="ByFrame"></param>
        /// <param name="ByFrame2"></param>
        public ForaDeviceSerialNumberRecord(byte[] ByFrame, byte[] ByFrame2) : base(ByFrame, ByFrame2)
        {
            Initialize();
        }

        private void Initialize()
        {

        }

        protected override string DebuggerDisplay
        {
            get
            {
                return SerialNumber;
            }
        }

        /// <summary>
        /// 序號
        /// </summary>
        public string SerialNumber
        {
            get
            {
                // Eight bytes become sixteen lowercase hex digits, most significant first: Frame2
                // Data3 down to Data0, then Frame1 Data3 down to Data0. With the single-frame
                // constructor Frame2 is null, so this throws NullReferenceException, and so does
                // DebuggerDisplay.
                return System.Convert.ToString(Frame2.Data3, 16).PadLeft(2, '0') + System.Convert.ToString(Frame2.Data2, 16).PadLeft(2, '0') + System.Convert.ToString(Frame2.Data1, 16).PadLeft(2, '0') + System.Convert.ToString(Frame2.Data0, 16).PadLeft(2, '0') + System.Convert.ToString(Frame1.Data3, 16).PadLeft(2, '0') + System.Convert.ToString(Frame1.Data2, 16).PadLeft(2, '0') + System.Convert.ToString(Frame1.Data1, 16).PadLeft(2, '0') + System.Convert.ToString(Frame1.Data0, 16).PadLeft(2, '0');
            }
        }
    }
}
