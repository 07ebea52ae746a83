/*
 * Parses a W310 body-weight reply into typed fields. Initialize copies up to 30 bytes, starting at
 * offset 2 of Frame1.Data, into a zero-filled buffer, so a short or missing frame leaves the
 * trailing fields at zero. It then reads single bytes as counts and codes and reads big-endian
 * byte pairs through Calc, dividing most pairs by ten and rounding to two places. It also sets the
 * inherited date, time and user fields, and exposes weight in kilograms and validity through the
 * body-weight record interface.
 */
using System;

namespace DralaTix.Meter.Fora
{
    public class ForaW310StorageDataRecord : ForaStorageDataRecord, IForaStorageDataBodyWeightRecord
    {
        public int Length
        {
            get 
            {
                return this._Length; 
            }
        }

        public int StableTime
        {
            get 
            {
                return this._StableTime; 
            }
        }

        public int Code
        {
            get 
            {
                return this._Code; 
            }
        }

        public int Gender
        {
            get 
            {
                return this._Gender; 
            }
        }

        public int HeightCm
        {
            get 
            {
                return this._HeightCm; 
            }
        }

        public double HeightIn
        {
            get 
            {
                return this._HeightIn; 
            }
        }

        public int Age
        {
            get 
            {
                return this._Age; 
            }
        }

        public int CalibrationUnit
        {
            get 
            {
                return this._CalibrationUnit; 
            }
        }

        public double WeightKg
        {
            get 
            {
                return this._WeightKg; 
            }
        }

        public double WeightLb
        {
            get 
            {
                return this._WeightLb; 
            }
        }

        public double BMI
        {
            get 
            {
                return this._BMI; 
            }
        }

        public int BMR
        {
            get 
            {
                return this._BMR; 
            }
        }

        public double Bf
        {
            get 
            {
                return this._Bf; 
            }
        }

        public double Bm
        {
            get 
            {
                return this._Bm; 
            }
        }

        public double Bn
        {
            get 
            {
                return this._Bn; 
            }
        }

        public double Bw
        {
            get 
            {
                return this._Bw; 
            }
        }

        public int Status 
        {
            get 
            {
                return this._Status; 
            }
        }

        /// <summary>
        /// Through the interface, weight is always reported in kilograms, not pounds.
        /// </summary>
        double IForaStorageDataBodyWeightRecord.Weight
        {
            get 
            {
                return this._WeightKg;
            }
        }

        /// <summary>
        /// Validity is simply the inverse of the inherited IsError flag.
        /// </summary>
        bool IForaStorageDataBodyWeightRecord.IsValid
        {
            get 
            {
                return !this.IsError;
            }
        }

        private int _Length;
        private int _StableTime;
        private int _Code;
        private int _Gender;
        private int _HeightCm;
        private double _HeightIn;
        private int _Age;
        private int _CalibrationUnit;
        private double _WeightKg;
        private double _WeightLb;
        private double _BMI;
        private int _BMR;
        private double _Bf;
        private double _Bm;
        private double _Bn;
        private double _Bw;
        private int _Status;

        /// <summary>
        /// Both constructors run the same parse after the base constructor, reading only Frame1.
        /// </summary>
        public ForaW310StorageDataRecord(byte ByUser, byte ByIndex, byte[] ByFrame) : base(ByUser, ByIndex, ByFrame)
        {
            this.Initialize();
        }

        public ForaW310StorageDataRecord(byte ByUser, byte ByIndex, byte[] ByFrame, byte[] ByFrame2) : base(ByUser, ByIndex, ByFrame, ByFrame2)
        {
            this.Initialize();
        }

        private void Initialize()
        {
            byte[] Data = new byte[30];
            byte[] Source = this.Frame1.Data;
            // For example, a 20-byte source copies Min(30, 18) = 18 bytes and leaves Data[18] to
            // Data[29] at zero. A source of one or two bytes, or a null source, copies nothing.
            int Count = Source == null ? 0 : Math.Max(0, Math.Min(Data.Length, Source.Length - 2));
            if (Count > 0)
            {
                Array.Copy(Source, 2, Data, 0, Count);
            }
            this._Length = Data[0];
            this._StableTime = Data[1];
            // The year is 2000 plus one byte, so it ranges from 2000 to 2255.
            this.Year = 2000 + Data[2];
            this.Month = Data[3];
            this.Day = Data[4];
            this.Hour = Data[5];
            this.Minute = Data[6];
            this._Code = Data[7];
            // User comes from the frame's code byte at Data[7], and since that value is 0 to 255
            // it always converts to a byte.
            this.User = Convert.ToByte(_Code);
            this._Gender = Data[8];
            this._HeightCm = Data[9];
            // Pairs are read high byte first. For example, 02 BC gives 700, which divided by ten
            // is 70.0.
            this._HeightIn = Math.Round(Calc(Data[10], Data[11]) / 10.00, 2);
            this._Age = Data[12];
            this._CalibrationUnit = Data[13];
            this._WeightKg = Math.Round(this.Calc(Data[14], Data[15]) / 10.00, 2);
            this._WeightLb = Math.Round(this.Calc(Data[16], Data[17]) / 10.00, 2);
            this._BMI = Math.Round(this.Calc(Data[18], Data[19]) / 10.00, 2);
            // BMR keeps the raw pair value and is not divided by ten.
            this._BMR = this.Calc(Data[20], Data[21]);
            this._Bf = Math.Round(this.Calc(Data[22], Data[23]) / 10.00, 2);
            this._Bm = Math.Round(this.Calc(Data[24], Data[25]) / 10.00, 2);
            // This field uses a single byte, so it ranges only from 0 to 25.5.
            this._Bn = Math.Round(Data[26] / 10.00, 2);
            this._Bw = Math.Round(this.Calc(Data[27], Data[28]) / 10.00, 2);
            this._Status = Data[29];
        }

        /// <summary>
        /// Combines two bytes high byte first into a value from 0 to 65535, so Calc(0x01, 0x02)
        /// returns 258.
        /// </summary>
        private int Calc(byte ByByte1, byte ByByte2)
        {
            int i1 = ByByte1 << 8;
            int i2 = i1 + ByByte2;

            return i2;
        }

        public override string ToString()
        {
            string Result = "Length:" + Length.ToString()
            + " StableTime:" + StableTime.ToString()
            + " Code:" + Code.ToString()
            + " Gender:" + Gender.ToString()
            + " HeightCm:" + HeightCm.ToString()
            + " HeightIn:" + HeightIn.ToString()
            + " Age:" + Age.ToString()
            + " CalibrationUnit:" + CalibrationUnit.ToString()
            + " WeightKg:" + WeightKg.ToString()
            + " WeightLb:" + WeightLb.ToString()
            + " BMI:" + BMI.ToString()
            + " BMR:" + BMR.ToString()
            + " Bf:" + Bf.ToString()
            + " Bm:" + Bm.ToString()
            + " Bn:" + Bn.ToString()
            + " Bw:" + Bw.ToString()
            + " Status:" + Status.ToString();
            // The base record's text follows on a new line, after a CR LF.
            Result += "\r\n" + base.ToString();

            return Result;
        }
    }
}
