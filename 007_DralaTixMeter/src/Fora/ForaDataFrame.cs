/*
 * Wraps one raw 8-byte meter frame and names its fixed positions: byte 0 is start, 1 is command,
 * 2-5 are Data0 to Data3, 6 is stop and 7 is checksum. The record classes decode their fields from
 * Data0-Data3.
 */
using System.Diagnostics;

namespace DralaTix.Meter.Fora
{

    /// <summary>
    /// Fora數據資料
    /// </summary>
    [DebuggerDisplay("{DebuggerDisplay}")]
    public class ForaDataFrame
    {
        /// <summary>
        /// 資料內容
        /// </summary>
        private byte[] _Data;

        /// <summary>
        /// Start
        /// </summary>
        public byte Start
        {
            // No length check is made, so on an array shorter than 8 bytes the accessor for a
            // missing index throws IndexOutOfRangeException.
            get { return _Data[0]; }
        }
        /// <summary>
        /// Command
        /// </summary>
        public byte Command
        {
            get { return _Data[1]; }
        }

        /// <summary>
        /// CheckSum
        /// </summary>
        public byte CheckSum
        {
            // The checksum is the last byte, index 7, after Stop at index 6; the properties are
            // not declared in byte order.
            get { return _Data[7]; }
        }
        /// <summary>
        /// Data0
        /// </summary>
        public byte Data0
        {
            get { return _Data[2]; }
        }
        /// <summary>
        /// Data1
        /// </summary>
        public byte Data1
        {
            get { return _Data[3]; }
        }
        /// <summary>
        /// Data2
        /// </summary>
        public byte Data2
        {
            get { return _Data[4]; }
        }
        /// <summary>
        /// Data3
        /// </summary>
        public byte Data3
        {
            get { return _Data[5]; }
        }
        /// <summary>
        /// Stop
        /// </summary>
        public byte Stop
        {
            get { return _Data[6]; }
        }
        /// <summary>
        /// 原始封包
        /// </summary>
        public byte[] Data
        {
            // Returns the stored array itself, so writes through it change every property above.
            get { return _Data; }
        }

        private string DebuggerDisplay
        {
            get
            {
                // Each byte is shown as two lowercase hex digits; PadLeft turns 0x5 into "05".
                string _Result = "Start:" + System.Convert.ToString(Start, 16).PadLeft(2, '0') + " CMD:" + System.Convert.ToString(Command, 16).PadLeft(2, '0') + " Data_0:" + System.Convert.ToString(Data0, 16).PadLeft(2, '0') + " Data_1:" + System.Convert.ToString(Data1, 16).PadLeft(2, '0') + " Data_2:" + System.Convert.ToString(Data2, 16).PadLeft(2, '0') + " Data_3:" + System.Convert.ToString(Data3, 16).PadLeft(2, '0') + " Stop:" + System.Convert.ToString(Stop, 16).PadLeft(2, '0') + " ChkSum:" + System.Convert.ToString(CheckSum, 16).PadLeft(2, '0');
                return _Result;
            }
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ByData"></param>
        public ForaDataFrame(byte[] ByData)
        {
            // The caller's array is kept by reference, not copied, so later changes to it show
            // through this frame.
            _Data = ByData;

        }
    }
}
