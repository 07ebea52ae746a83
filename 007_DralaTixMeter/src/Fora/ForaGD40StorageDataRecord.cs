/*
 * Decodes a stored reading that pairs a concentration value with a meal-related type, a strip type
 * and a strip code. The base class decodes the timestamp from Frame1. Initialize reads a 16-bit
 * value, a 10-bit code and two type fields from Frame2. IsHematocrit and IsKetone test the strip
 * type. The glucose interface exposes Value and TypeI, with validity resting on the timestamp
 * alone.
 */
using System;

namespace DralaTix.Meter.Fora
{
    /// <summary>
    /// GD40儲存資料記錄
    /// </summary>
    public class ForaGD40StorageDataRecord : ForaStorageDataRecord, IForaStorageDataBloodGlucoseRecord
    {
        private int _Value;
        private int _TypeI;
        private int _TypeII;
        private int _Code;


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ByUser"></param>
        /// <param name="ByIndex"></param>
        /// <param name="ByFrame"></param>
        public ForaGD40StorageDataRecord(byte ByUser, byte ByIndex, byte[] ByFrame) : base(ByUser, ByIndex, ByFrame)
        {
            Initialize();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ByUser"></param>
        /// <param name="ByIndex"></param>
        /// <param name="ByFrame"></param>
        /// <param name="ByFrame2"></param>
        public ForaGD40StorageDataRecord(byte ByUser, byte ByIndex, byte[] ByFrame, byte[] ByFrame2) : base(ByUser, ByIndex, ByFrame, ByFrame2)
        {
            Initialize();
        }

        private void Initialize()
        {
            // With the single-frame constructor there is no second frame, and the fields stay 0.
            if (Frame2 == null) return;
            // Signed 16-bit read in machine byte order, with Data0 as the low byte on
            // little-endian platforms. A Data1 of 0x80 or more gives a negative value.
            _Value = BitConverter.ToInt16(new byte[] { Frame2.Data0, Frame2.Data1 }, 0);
            // Code is 10 bits: Data2 is the low byte and the low two bits of Data3 form the high
            // byte. It therefore runs from 0 to 1023 and is never negative. Example: Data2 0x2C
            // with Data3 0x59 gives 0x12C = 300.
            _Code = BitConverter.ToInt16(new byte[] { Frame2.Data2, (byte)((byte)(Frame2.Data3 << 6) >> 6) }, 0);

            // TypeII is bits 2-5 of Data3, 0-15. For Data3 0x59 (0101 1001) this gives 6, which
            // makes IsHematocrit true, and the next line gives TypeI 1.
            _TypeII = (byte)((byte)(Frame2.Data3 << 2) >> 4);
            _TypeI = (Frame2.Data3 >> 6);
        }
        /// <summary>
        /// ToString
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            string _Result = "Value:" + Value.ToString() + " TypeI:" + TypeI.ToString() + " TypeII:" + TypeII.ToString() + " Code:" + Code.ToString();
            _Result += "\r" + "\n" + base.ToString();
            return _Result;
        }

        /// <summary>
        /// 檢體測試結果濃度
        /// </summary>
        public int Value
        {
            get { return _Value; }
        }

        /// <summary>
        /// 餐食關聯
        /// </summary>
        public int TypeI
        {
            get { return _TypeI; }
        }

        /// <summary>
        /// 試紙類型
        /// </summary>
        public int TypeII
        {
            get { return _TypeII; }
        }

        /// <summary>
        /// 試紙代碼
        /// </summary>
        public int Code
        {
            get { return _Code; }
        }

        /// <summary>
        /// 是否為檢體測試結果濃度類型
        /// </summary>
        public bool IsHematocrit
        {
            get
            {
                // Only strip types 6 and 7 are recognised; any other TypeII leaves both
                // IsHematocrit and IsKetone false.
                if (_TypeII == 6)
                    return true;
                else
                    return false;
            }
        }
        /// <summary>
        /// 是否為酸中毒類型
        /// </summary>
        public bool IsKetone
        {
            get
            {
                if (_TypeII == 7)
                    return true;
                else
                    return false;
            }
        }

        #region 介面實作
        int IForaStorageDataBloodGlucoseRecord.Glucose
        {
            get { return _Value; }
        }
        int IForaStorageDataBloodGlucoseRecord.CibumType
        {
            get { return _TypeI; }
        }

        /// <summary>
        /// Validity depends only on the timestamp. The strip type is not checked, so hematocrit and
        /// ketone records also count as valid glucose readings.
        /// </summary>
        bool IForaStorageDataBloodGlucoseRecord.IsValid
        {
            get { return !IsError; }
        }
        #endregion

    }
}
