/*
 * Decodes one stored reading from a meter record that holds either a blood glucose or a blood
 * pressure result. The base constructor wraps the raw bytes as Frame1 and an optional Frame2 and
 * decodes the timestamp. Initialize then takes the Avg, IHB, PG and Arrhy flags from Frame1 bits
 * and reads the measurement from Frame2. The PG bit decides which view applies through
 * IsBloodGlucose and IsBloodPressure. The explicit interface members combine that choice with the
 * base IsError check, so each interface reports validity only for its own kind of record.
 */
using System;

namespace DralaTix.Meter.Fora
{
    /// <summary>
    /// D40儲存資料記錄
    /// </summary>
    public class ForaD40StorageDataRecord : ForaStorageDataRecord, IForaStorageDataBloodGlucoseRecord, IForaStorageDataBloodPressureRecord
    {
        private int _Avg;
        private int _IHB;
        private int _PG;
        private int _Arrhy;
        private int _Glucose;
        private int _GlucoseType;
        private int _GlucoseCode;
        private int _GlucoseAmbientTemperature;
        private int _Systolic;
        private int _Pulse;
        private int _Diastolic;


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ByUser"></param>
        /// <param name="ByIndex"></param>
        /// <param name="ByFrame"></param>
        public ForaD40StorageDataRecord(byte ByUser, byte ByIndex, byte[] ByFrame) : base(ByUser, ByIndex, ByFrame)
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
        public ForaD40StorageDataRecord(byte ByUser, byte ByIndex, byte[] ByFrame, byte[] ByFrame2) : base(ByUser, ByIndex, ByFrame, ByFrame2)
        {
            Initialize();
        }

        private void Initialize()
        {
            // Keeps bits 5-6 of Data2. The shift left by one and the byte cast drop bit 7, and >>
            // 6 then leaves a value from 0 to 3. Example: Data2 0x60 becomes 0xC0 after the cast,
            // then 3.
            _Arrhy = (byte)((byte)(Frame1.Data2 << 1) >> 6);
            // Bit 7 of Data2, so PG is only ever 0 or 1. That makes exactly one of IsBloodGlucose
            // and IsBloodPressure true for every record.
            _PG = (byte)((Frame1.Data2 >> 7));
            // Same two-bit extraction as Arrhy, applied to Data3 instead of Data2.
            _IHB = (byte)((byte)(Frame1.Data3 << 1) >> 6);
            // Bit 7 of Data3, so Avg is 0 or 1.
            _Avg = (byte)((Frame1.Data3 >> 7));

            if (Frame2 != null)
            {
                // Both glucose and pressure fields are decoded from the same Frame2 bytes; only
                // the PG bit says which set is meaningful. Data0 is the low byte.
                _Glucose = BitConverter.ToInt16(new byte[] { Frame2.Data0, Frame2.Data1 }, 0);
                // The whole Data2 byte, 0-255; the same byte is read again as Diastolic below.
                _GlucoseAmbientTemperature = Frame2.Data2;
                // Low 6 bits of Data3, 0-63; the byte cast after << 2 discards bits 6-7 before the
                // shift back. Example: Data3 0xC5 gives code 5 here and type 3 on the next line.
                _GlucoseCode = (byte)((byte)(Frame2.Data3 << 2) >> 2);
                _GlucoseType = (byte)((Frame2.Data3 >> 6));

                // Requires a second frame; with the single-frame constructor, Frame2 is null and
                // these fields stay 0.
                _Systolic = BitConverter.ToInt16(new byte[] { Frame2.Data0, Frame2.Data1 }, 0);
                // Pulse uses all of Data3, the same byte that yields GlucoseCode and GlucoseType
                // above.
                _Pulse = Frame2.Data3;
                _Diastolic = Frame2.Data2;
            }
        }
        /// <summary>
        /// ToString
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The four flag values are always printed. Because PG is 0 or 1, exactly one
            // measurement group follows.
            string _Result = "Avg:" + Avg.ToString() + " IHB:" + IHB.ToString() + " PG:" + PG.ToString() + " Arrhy:" + Arrhy.ToString();
            if (IsBloodGlucose)
            {
                _Result += " Glucose:" + Glucose.ToString() + " GlucoseType:" + GlucoseType.ToString() + " GlucoseCode:" + GlucoseCode.ToString() + " GlucoseAmbientTemperature:" + GlucoseAmbientTemperature.ToString();
            }
            else if (IsBloodPressure)
            {
                _Result += " Systolic:" + Systolic.ToString() + " Diastolic:" + Diastolic.ToString() + " Pulse:" + Pulse.ToString();
            }
            _Result += "\r" + "\n" + base.ToString();
            return _Result;
        }

        /// <summary>
        /// 平均值
        /// </summary>
        public int Avg
        {
            get { return _Avg; }
        }


        /// <summary>
        /// 心房顫動
        /// </summary>
        public int IHB
        {
            get { return _IHB; }
        }

        /// <summary>
        /// 血壓類別
        /// </summary>
        public int PG
        {
            get { return _PG; }
        }

        /// <summary>
        /// 心律不整
        /// </summary>
        public int Arrhy
        {
            get { return _Arrhy; }
        }

        /// <summary>
        /// 葡萄糖濃度
        /// </summary>
        public int Glucose
        {
            get { return _Glucose; }
        }

        /// <summary>
        /// 食物
        /// </summary>
        public int GlucoseType
        {
            get { return _GlucoseType; }
        }

        public int GlucoseCode
        {
            get { return _GlucoseCode; }
        }
        /// <summary>
        /// 環境溫度
        /// </summary>
        public int GlucoseAmbientTemperature
        {
            get { return _GlucoseAmbientTemperature; }
        }
        /// <summary>
        /// 血壓
        /// </summary>
        public int Systolic
        {
            get { return _Systolic; }
        }
        /// <summary>
        /// 脈搏
        /// </summary>
        public int Pulse
        {
            get { return _Pulse; }
        }
        /// <summary>
        /// 舒張壓
        /// </summary>
        public int Diastolic
        {
            get { return _Diastolic; }
        }
        /// <summary>
        /// 記錄是否為血糖
        /// </summary>
        public bool IsBloodGlucose
        {
            get
            {
                if (_PG == 0)
                    return true;
                else
                    return false;
            }
        }
        /// <summary>
        /// 記錄是否為血壓
        /// </summary>
        public bool IsBloodPressure
        {
            get
            {
                if (_PG == 1)
                    return true;
                else
                    return false;
            }
        }

        #region 介面實作
        /// <summary>
        /// CibumType is served from GlucoseType, bits 6-7 of Frame2.Data3, so it ranges from 0 to
        /// 3.
        /// </summary>
        int IForaStorageDataBloodGlucoseRecord.CibumType
        {
            get { return _GlucoseType; }
        }

        /// <summary>
        /// A glucose record is valid only when its timestamp builds a DateTime and PG is 0. The
        /// pressure counterpart below needs PG 1, so no record is valid for both interfaces.
        /// </summary>
        bool IForaStorageDataBloodGlucoseRecord.IsValid
        {
            get { return !IsError && IsBloodGlucose; }
        }

        bool IForaStorageDataBloodPressureRecord.IsValid
        {
            get { return !IsError && IsBloodPressure; }
        }
        #endregion
    }
}
