namespace DralaTix.Meter.Fora
{
    /// <summary>
    /// P30儲存資料記錄
    /// </summary>
    public class ForaP30StorageDataRecord : ForaStorageDataRecord, IForaStorageDataBloodPressureRecord
    {
        private int _Avg;
        private int _IHB;
        private int _Systolic;
        private int _Pulse;
        private int _Diastolic;
        private int _MeanPressure;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ByUser"></param>
        /// <param name="ByIndex"></param>
        /// <param name="ByFrame"></param>
        public ForaP30StorageDataRecord(byte ByUser, byte ByIndex, byte[] ByFrame) : base(ByUser, ByIndex, ByFrame)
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
        public ForaP30StorageDataRecord(byte ByUser, byte ByIndex, byte[] ByFrame, byte[] ByFrame2) : base(ByUser, ByIndex, ByFrame, ByFrame2)
        {
            Initialize();
        }

        private void Initialize()
        {
            // IHB takes bits 5-6 of Data2, just below the Avg bit.
            _IHB = (byte)((byte)(Frame1.Data2 >> 5) & 0x03);
            _Avg = (byte)((Frame1.Data2 >> 7));

            // With the single-frame constructor there is no second frame, and these fields stay 0.
            if (Frame2 == null) return;
            // Each pressure value is one unsigned byte, 0..255, with no unit scaling applied.
            _Systolic = Frame2.Data0;
            _MeanPressure = Frame2.Data1;
            _Pulse = Frame2.Data3;
            _Diastolic = Frame2.Data2;
        }
        /// <summary>
        /// ToString
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            string _Result = "Avg:" + Avg.ToString() + " IHB:" + IHB.ToString() + " MeanPressure:" + MeanPressure.ToString() + " Systolic:" + Systolic.ToString() + " Diastolic:" + Diastolic.ToString() + " Pulse:" + Pulse.ToString();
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
        /// 平均壓力
        /// </summary>
        public int MeanPressure
        {
            get { return _MeanPressure; }
        }

        bool IForaStorageDataBloodPressureRecord.IsValid
        {
            // Validity depends only on the timestamp forming a real date.
            get { return !IsError; }
        }
    }
}
