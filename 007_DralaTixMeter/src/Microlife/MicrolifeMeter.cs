/*
 * Base for Microlife Bluetooth LE meters. Static members use the peripheral name to decide whether
 * a device is supported, which embedded image to show and which meter to create; every supported
 * name leads to a MicrolifeBloodPressureMeter. GenerateCommandString frames a command as "4DFF", a
 * four-digit length, the command, the data and a CalcChecksum byte, and CreateCommandBytes turns
 * that text into bytes. ToHexString, ToAsciiStringFromHex, IsCorrectHeader and GetCorrectLength
 * work on received text, and subclasses supply TurnOffDeviceAsync.
 */
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using DralaTix.Bluetooth.Le;

namespace DralaTix.Meter.Microlife
{
    /// <summary>
    /// Microlif測量裝置基底類別
    /// </summary>
    public abstract class MicrolifeMeter : BluetoothLeMeterBase
    {
        #region abstract

        /// <summary>
        /// 關閉裝置
        /// </summary>
        /// <returns></returns>
        public abstract Task<bool> TurnOffDeviceAsync();
        #endregion

        #region public member
        /// <summary>
        /// 支援血壓計名稱
        /// </summary>
        public static string[] BloodPressureMeterNames
        {
            get
            {
                // A new array is built on each access, so callers cannot change the shared list.
                // The names are upper-case, which the matching in GetImage and CreateMeter depends
                // on after they upper-case the peripheral name.
                return new string[] { "A6 BT", "A6 BASIS PLUS BT" ,"A7 TOUCH BT"};
            }
        }
        /// <summary>
        /// 廠商
        /// </summary>
        public override string Manufacturer
        {
            get
            {
                return "Microlife";
            }
        }
        #endregion

        public MicrolifeMeter(BluetoothLePeripheral ByPeripheral) : base(ByPeripheral)
        {

        }

        #region 公用靜態方法

        /// <summary>
        /// 測試是否支援
        /// </summary>
        /// <param name="ByPeripheral"></param>
        /// <returns></returns>
        public static bool IsMicrolifeMeter(BluetoothLePeripheral ByPeripheral)
        {
            // A null peripheral or an empty name counts as unsupported rather than as an error.
            if (ByPeripheral == null || string.IsNullOrEmpty(ByPeripheral.Name))
                return false;
            else
                return IsMicrolifeMeter(ByPeripheral.Name);
        }
        /// <summary>
        /// 取得裝置照片
        /// </summary>
        /// <param name="ByPeripheral"></param>
        /// <returns></returns>
        public static byte[] GetImage(BluetoothLePeripheral ByPeripheral)
        {
            if (ByPeripheral == null || string.IsNullOrEmpty(ByPeripheral.Name))
                return null;
            else
                return GetImage(ByPeripheral.Name);
        }
        /// <summary>
        /// 取得裝置照片
        /// </summary>
        /// <param name="ByPeripheralName"></param>
        /// <returns></returns>
        public static byte[] GetImage(string ByPeripheralName)
        {
            if (string.IsNullOrEmpty(ByPeripheralName))
                return null;

            byte[] _Result = null;
            // The name is trimmed and upper-cased before matching, so "a6 bt " matches "A6 BT".
            string _Name = ByPeripheralName.Trim().ToUpper();

            for (int _I = 0; _I < BloodPressureMeterNames.Length; _I++)
            {
                if (BloodPressureMeterNames[_I].Equals(_Name))
                {
                    // Every supported name maps to the same embedded image resource; a name with
                    // no match returns null.
                    _Result = Environments.GetManifestResource(typeof(MicrolifeBloodPressureMeter).Assembly, "DralaTix.Meter.Images.Microlife.meter_A6BT.png");
                    return _Result;
                }
            }

            return _Result;
        }
        /// <summary>
        /// 測試是否支援
        /// </summary>
        /// <param name="ByPeripheralName"></param>
        /// <returns></returns>
        public static bool IsMicrolifeMeter(string ByPeripheralName)
        {
            if (string.IsNullOrEmpty(ByPeripheralName))
                return false;

            // The name is compared as given, case-sensitive and untrimmed, so "a6 bt" or "A6 BT "
            // returns false here.
            string _Name = ByPeripheralName;

            for (int _I = 0; _I < BloodPressureMeterNames.Length; _I++)
            {
                if (BloodPressureMeterNames[_I].Equals(_Name))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 建立測量裝置物件
        /// </summary>
        /// <param name="ByPeripheral"></param>
        /// <returns></returns>
        public static MicrolifeMeter CreateMeter(BluetoothLePeripheral ByPeripheral)
        {
            // Returns null for anything IsMicrolifeMeter rejects, which includes a null peripheral
            // before Name is dereferenced below.
            if (!IsMicrolifeMeter(ByPeripheral))
                return null;

            MicrolifeMeter _Result = null;
            string _Name = ByPeripheral.Name.Trim().ToUpper();

            for (int _I = 0; _I < BloodPressureMeterNames.Length; _I++)
            {
                if (BloodPressureMeterNames[_I].Equals(_Name))
                {
                    // Every listed name creates the same blood pressure meter type, and the loop
                    // stops at the first match.
                    _Result = new MicrolifeBloodPressureMeter(ByPeripheral);
                    break;
                }

            }

            return _Result;
        }

        #endregion


        #region 訊號解碼/編碼相關
        /// <summary>
        /// G4;G5;G7;A7; Generate Send String to Device
        /// </summary>
        /// <param name="ByCommand">Command</param>
        /// <param name="ByData">Command dependent data</param>
        /// <returns>Hex String</returns>
        protected string GenerateCommandString(string ByCommand, string ByData)
        {
            // Length counts the data bytes (two hex digits each) plus one byte for the command and
            // one for the checksum, written as four upper-case hex digits. Example: command "01"
            // with empty data gives "0002" and checksum 0x4D + 0xFF + 0x00 + 0x02 + 0x01 = 0x14F,
            // masked to 0x4F. The frame is "4DFF0002014F".
            int _Length = (ByData.Length / 2) + 1 + 1;
            string _LenghtString = _Length.ToString("X4");
            string _CheckSum = CalcChecksum("4D", "FF", _LenghtString, ByCommand, ByData);
            string _Result = string.Format("4DFF{0}{1}{2}{3}", _LenghtString, ByCommand, ByData, _CheckSum);
            return _Result;
        }

        /// <summary>
        /// G4;G5;G7;A7; Calculate the Checksum of back
        /// </summary>
        /// <param name="ByHeader"></param>
        /// <param name="ByDeviceCode"></param>
        /// <param name="ByLengthString"></param>
        /// <param name="ByCommand"></param>
        /// <param name="ByData"></param>
        /// <returns></returns>
        protected string CalcChecksum(string ByHeader, string ByDeviceCode, string ByLengthString, string ByCommand, string ByData)
        {
            int _Result;
            string _CheckSumString;
            try
            {

                // The header is parsed as one number and seeds the sum. The other fields are
                // joined and added one byte, two hex digits, at a time.
                _Result = System.Convert.ToInt32(ByHeader, 16);// 0x4D

                // Calc Value of chcksum
                _CheckSumString = ByDeviceCode + ByLengthString + ByCommand + ByData;


                int _CheckSumStringLength = _CheckSumString.Length;
                for (int _I = 0; _I < _CheckSumStringLength; _I += 2)
                {
                    string _HexChar = _CheckSumString.Substring(_I, 2);
                    int _HexInt = System.Convert.ToInt32(_HexChar, 16);
                    _Result = _Result + _HexInt;
                }

                // Only the low 8 bits are kept, and a one-digit result is padded, so the checksum
                // is always two upper-case hex digits.
                _Result = _Result & 0xFF;
                string _ResultHex = _Result.ToString("X");


                if (_ResultHex.Length == 1)
                    _ResultHex = "0" + _ResultHex;
                _CheckSumString = _ResultHex.ToUpper();

            }
            catch
            {
                // Any parse failure yields "00" instead of an exception, for example a non-hex
                // character or an odd-length string that makes Substring run past the end.
                _CheckSumString = "00";
            }
            return _CheckSumString;
        }

        /// <summary>
        /// 轉換成傳送指令
        /// </summary>
        /// <param name="ByCommand"></param>
        /// <returns></returns>
        protected byte[] CreateCommandBytes(string ByCommand)
        {
            char[] _Command = ByCommand.ToCharArray();
            // Two hex characters make one byte, and the integer division drops an odd trailing
            // character. A non-hex character throws FormatException.
            int _CommandSize = _Command.Length / 2;
            byte[] _Result = new byte[_CommandSize];

            for (int _I = 0; _I < _CommandSize; _I++)
            {
                string _Value1 = _Command[_I * 2].ToString();
                string _Value2 = _Command[_I * 2 + 1].ToString();
                int _Value1Int = System.Convert.ToInt32(_Value1, 16) << 4;
                int _Value2Int = System.Convert.ToInt32(_Value2, 16);
                int _Value3Int = _Value1Int | _Value2Int;

                // Values above 127 are moved into the signed range, but the cast to byte in the
                // default unchecked context wraps them back, so the stored byte equals the parsed
                // value. Example: "C8" gives 200, then -56, then byte 200.
                if (_Value3Int > 127)
                    _Value3Int = _Value3Int - 256;
                _Result[_I] = (byte)_Value3Int;
            }

            return _Result;
        }
        /// <summary>
        /// 位元組轉16進位字串
        /// </summary>
        /// <param name="ByBytes"></param>
        /// <returns></returns>
        protected string ToHexString(byte[] ByBytes)
        {
            // Null or empty input gives null, not an empty string.
            if (ByBytes == null || ByBytes.Length == 0)
                return null;
            StringBuilder _Result = new StringBuilder();
            for (int _I = 0; _I < ByBytes.Length; _I++)
            {
                int _iTemp = ByBytes[_I] & 0xff;
                // Two upper-case digits per byte, so {0x4D, 0x0A} becomes "4D0A".
                string _sTemp = _iTemp.ToString("X2");
                _Result.Append(_sTemp);
            }
            return _Result.ToString();
        }

        /// <summary>
        /// G4; Receive Data HexString
        /// </summary>
        /// <param name="ByHexString"></param>
        /// <returns></returns>
        internal static string ToAsciiStringFromHex(string ByHexString)
        {
            StringBuilder _Result = new StringBuilder();
            for (int _I = 0; _I < ByHexString.Length; _I += 2)
            {
                // The length expression reduces to 2, so each step reads two hex digits as one
                // character code. An odd-length string makes the last Substring throw
                // ArgumentOutOfRangeException.
                string _TempString = ByHexString.Substring(_I, _I + 2 - _I);
                _Result.Append((char)System.Convert.ToInt32(_TempString, 16));
            }

            int position = _Result.Length;
            string _ResultString = _Result.ToString();

            // Trailing spaces are stripped from the end, stopping at the first other character;
            // "41422020" gives "AB".
            for (int _I = position - 1; _I >= 0; _I--)
            {
                if (_ResultString[_I] != ' ')
                    break;
                else
                {
                    _Result.Remove(_I, 1);
                    _ResultString = _Result.ToString();
                }
            }

            return _Result.ToString();
        }

        /// <summary>
        /// G4;G5;G7;A7; String---->HEX fill with Blank
        /// </summary>
        /// <param name="ByHexString"></param>
        /// <param name="BySpaceCharCount"></param>
        /// <returns></returns>
        protected string AppendSpaceCharHexStr(string ByHexString, int BySpaceCharCount)
        {
            StringBuilder _Result = new StringBuilder(ByHexString);
            for (int _I = 0; _I < BySpaceCharCount; _I++)
            {
                // Each pad is appended as its hex code "20", so ("41", 2) gives "412020". A count
                // of zero or less returns the input unchanged.
                _Result.Append("20");
            }
            return _Result.ToString();
        }

        /// <summary>
        /// G4; Determe the return message is correct
        /// </summary>
        /// <param name="ByText"></param>
        /// <returns></returns>
        protected bool IsCorrectHeader(string ByText)
        {
            // The flag compares two constants and is always true, so the result is whether ByText
            // starts with "4D".
            bool _IsEnabled = !("4D".Equals("-1"));
            bool _Result = ByText.StartsWith("4D");
            if (_IsEnabled)
                return _Result;
            else
                return true;
        }
        /// <summary>
        /// G4; Determe the return message is correct
        /// </summary>
        /// <param name="ByText"></param>
        /// <returns></returns>
        protected bool IsCorrectEnd(string ByText)
        {
            // Here the flag is always false, so every non-null ByText passes; the EndsWith result
            // is computed but not used.
            bool _IsEnabled = !("-1".Equals("-1"));
            bool _Result = ByText.EndsWith("-1");
            if (_IsEnabled)
                return _Result;
            else
                return true;
        }
        /// <summary>
        /// G4; Get the return message Length
        /// </summary>
        /// <param name="ByText"></param>
        /// <returns></returns>
        protected int GetCorrectLength(string ByText)
        {
            // Characters 4-7 are the length field that follows the "4D" header and the two-digit
            // device code. The result adds four bytes for header, device code and length field and
            // converts to hex characters. For "4DFF0002014F" the field is 2, giving (4 + 2) * 2 =
            // 12, the full string length. Text shorter than 8 characters throws.
            string _Result = ByText.Substring(4, 4);
            var _ResultI = System.Convert.ToInt32(_Result, 16);
            int _BytesLength = (4 + _ResultI) * 2;
            return _BytesLength;
        }
        #endregion
    }
}
