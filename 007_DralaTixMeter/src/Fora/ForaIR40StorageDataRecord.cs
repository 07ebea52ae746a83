using System;

namespace DralaTix.Meter.Fora
{
    /// <summary>
    /// IR40儲存資料記錄
    /// </summary>
    public class ForaIR40StorageDataRecord : ForaStorageDataRecord, IForaStorageDataBodyTemperatureRecord
    {
        private double _ObjectTemperature;
        private double _AmbientTemperature;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ByUser"></param>
        /// <param name="ByIndex"></param>
        /// <param name="ByFrame"></param>
        public ForaIR40StorageDataRecord(byte ByUser, byte ByIndex, byte[] ByFrame) : base(ByUser, ByIndex, ByFrame)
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
        public ForaIR40StorageDataRecord(byte ByUser, byte ByIndex, byte[] ByFrame, byte[] ByFrame2) : base(ByUser, ByIndex, ByFrame, ByFrame2)
        {
            Initialize();
        }

        private void Initialize()
        {
            // With the single-frame constructor there is no second frame, and the fields stay 0.
            if (Frame2 == null) return;
            // Values are signed little-endian tenths. Example: bytes 0x6C 0x01 are 364, giving
            // 36.4.
            _ObjectTemperature = Math.Round(BitConverter.ToInt16(new byte[] { Frame2.Data0, Frame2.Data1 }, 0) / 10.0, 2);
            _AmbientTemperature = Math.Round(BitConverter.ToInt16(new byte[] { Frame2.Data2, Frame2.Data3 }, 0) / 10.0, 2);
        }
        /// <summary>
        /// ToString
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            string _Result = "ObjectTemperature:" + ObjectTemperature.ToString() + " AmbientTemperature:" + AmbientTemperature.ToString();
            _Result += "\r" + "\n" + base.ToString();
            return _Result;
        }

        /// <summary>
        /// 體溫
        /// </summary>
        public double ObjectTemperature
        {
            get { return _ObjectTemperature; }
        }
        /// <summary>
        /// 環境溫度
        /// </summary>
        public double AmbientTemperature
        {
            get { return _AmbientTemperature; }
        }

        #region 介面實作
        double IForaStorageDataBodyTemperatureRecord.Temperature
        {
            get { return ObjectTemperature; }
        }

        bool IForaStorageDataBodyTemperatureRecord.IsValid
        {
            get { return !IsError; }
        }
        #endregion
    }
}
