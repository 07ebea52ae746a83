/*
 * Reports how many stored records a meter holds for one user. The count is read from the first
 * frame, and the user number comes from the caller.
 */
using System;

namespace DralaTix.Meter.Fora
{
    /// <summary>
    /// Fora儲存資料-數量記錄
    /// </summary>
    public class ForaStorageDataCountRecord : ForaRecord
    {
        private byte _User;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ByUser"></param>
        /// <param name="ByFrame"></param>
        public ForaStorageDataCountRecord(byte ByUser, byte[] ByFrame) : base(ByFrame)
        {
            // User is supplied by the caller, not read from the frame.
            _User = ByUser;
            Initialize();
        }

        private void Initialize()
        {
        }

        /// <summary>
        /// 顯示除錯資訊
        /// </summary>
        protected override string DebuggerDisplay
        {
            get
            {
                return string.Format("User : {0} ({1})", User, Count);
            }
        }
        /// <summary>
        /// 記錄數
        /// </summary>
        public int Count
        {
            // Signed 16-bit read of Data0 and Data1 in machine byte order. Data0 0x2C with Data1
            // 0x01 gives 300 on little-endian; a Data1 of 0x80 or more gives a negative count.
            get { return BitConverter.ToInt16(new byte[] { Frame1.Data0, Frame1.Data1 }, 0); }
        }
        /// <summary>
        /// 使用者
        /// </summary>
        public byte User
        {
            get { return _User; }
        }
    }
}
