/*
 * Builds outgoing FORA command frames as byte arrays. Most commands go through
 * CreateTransmitCommand, which makes an eight-byte frame: 0x51, the command byte, four data bytes
 * and 0xA3, followed by a checksum. The 0x71 read builds its own seven-byte frame with the same
 * start, end and checksum rule. CalculateCheckSum adds the bytes and keeps the low eight bits. For
 * example, CreateTransmitCommand0x23 yields 51 23 00 00 00 00 A3 17, because 0x51 + 0x23 + 0xA3 =
 * 279 and 279 & 0xFF = 0x17.
 */
using System;

namespace DralaTix.Meter.Fora
{
    public static class ForaCommands
    {
        static ForaCommands()
        {
            Initialize();
        }

        private static void Initialize()
        { 

        }

        public static byte[] CreateTransmitCommand0x23()
        {
            byte[] TransmitFrame = new byte[8];

            TransmitFrame = CreateTransmitCommand(0x23, 0x00, 0x00, 0x00, 0x00);

            return TransmitFrame;
        }

        public static byte[] CreateTransmitCommand0x24()
        {
            byte[] TransmitFrame = new byte[8];

            TransmitFrame = CreateTransmitCommand(0x24, 0x00, 0x00, 0x00, 0x00);

            return TransmitFrame;
        }

        /// <summary>
        /// The index is split low byte first. ByIndex 0x0102 gives data bytes 02 01, and the user
        /// byte goes in the fourth data slot.
        /// </summary>
        public static byte[] CreateTransmitCommand0x25(short ByIndex, byte ByUser)
        {
            byte[] TransmitFrame = new byte[8];

            TransmitFrame = CreateTransmitCommand(0x25, (byte)(ByIndex & 0x00ff), (byte)(ByIndex >> 8), 0x00, ByUser);

            return TransmitFrame;
        }

        public static byte[] CreateTransmitCommand0x26(short ByIndex, byte ByUser)
        {
            byte[] TransmitFrame = new byte[8];

            TransmitFrame = CreateTransmitCommand(0x26, (byte)(ByIndex & 0x00ff), (byte)(ByIndex >> 8), 0x00, ByUser);

            return TransmitFrame;
        }

        public static byte[] CreateTransmitCommand0x27()
        {
            byte[] TransmitFrame = new byte[8];

            TransmitFrame = CreateTransmitCommand(0x27, 0x00, 0x00, 0x00, 0x00);

            return TransmitFrame;
        }

        public static byte[] CreateTransmitCommand0x28()
        {
            byte[] TransmitFrame = new byte[8];

            TransmitFrame = CreateTransmitCommand(0x28, 0x00, 0x00, 0x00, 0x00);

            return TransmitFrame;
        }

        /// <summary>
        /// Here the user byte sits in the first data slot, and the other three slots stay zero.
        /// </summary>
        public static byte[] CreateTransmitCommand0x2B(byte ByUser)
        {
            byte[] TransmitFrame = new byte[8];

            TransmitFrame = CreateTransmitCommand(0x2b, ByUser, 0x00, 0x00, 0x00);

            return TransmitFrame;
        }

        public static byte[] CreateTransmitCommand0x33()
        {
            return null;
        }

        public static byte[] CreateTransmitCommand0x43()
        {
            byte[] TransmitFrame = new byte[8];

            TransmitFrame = CreateTransmitCommand(0x43, 0x00, 0x00, 0x00, 0x00);

            return TransmitFrame;
        }

        public static byte[] CreateTransmitCommand0x50()
        {
            byte[] TransmitFrame = new byte[8];

            TransmitFrame = CreateTransmitCommand(0x50, 0x00, 0x00, 0x00, 0x00);

            return TransmitFrame;
        }

        public static byte[] CreateTransmitCommand0x52(byte ByUser)
        {
            byte[] TransmitFrame = new byte[8];

            TransmitFrame = CreateTransmitCommand(0x52, ByUser, 0x00, 0x00, 0x00);

            return TransmitFrame;
        }

        /// <summary>
        /// The layout is 0x51, 0x71, the literal 0x02, the index low byte, the index high byte,
        /// 0xA3, then the checksum. ByIndex 5 gives 51 71 02 05 00 A3 6C, since 81 + 113 + 2 + 5 +
        /// 0 + 163 = 364 and 364 &amp; 0xFF = 0x6C.
        /// </summary>
        public static byte[] CreateTransmitCommand0x71(short ByIndex)
        {
            // A negative index is sign-extended before the cast, so -1 yields FF for both bytes.
            byte Data0 = (byte)(ByIndex >> 8);
            byte Data1 = (byte)(ByIndex & 0x00ff);
            byte[] TransmitFrame = new byte[7];
            TransmitFrame[0] = 0x51;
            TransmitFrame[1] = 0x71;
            TransmitFrame[2] = 0x02;
            TransmitFrame[3] = Data1;
            TransmitFrame[4] = Data0;
            TransmitFrame[5] = 0xa3;

            // Slot 6 is still zero when the sum is taken, so it adds nothing to the checksum.
            byte CheckSum = CalculateCheckSum(TransmitFrame);
            TransmitFrame[6] = CheckSum;

            return TransmitFrame;
        }

        /// <summary>
        /// The frame is always eight bytes. Callers choose only the command byte and the four data
        /// bytes, while the start, the end marker and the checksum are fixed here.
        /// </summary>
        public static byte[] CreateTransmitCommand(byte ByCommand, byte ByData0, byte ByData1, byte ByData2, byte ByData3)
        {
            byte[] TransmitFrame = new byte[8];
            TransmitFrame[0] = 0x51;
            TransmitFrame[1] = ByCommand;
            TransmitFrame[2] = ByData0;
            TransmitFrame[3] = ByData1;
            TransmitFrame[4] = ByData2;
            TransmitFrame[5] = ByData3;
            TransmitFrame[6] = 0xa3;

            // The sum runs over all eight bytes while index 7 is still zero, so it equals the sum
            // of bytes 0 to 6 modulo 256.
            byte CheckSum = CalculateCheckSum(TransmitFrame);
            TransmitFrame[7] = CheckSum;

            return TransmitFrame;
        }

        /// <summary>
        /// This is a fixed-arity convenience form that packs seven bytes into an array for the
        /// params overload.
        /// </summary>
        public static byte CalculateCheckSum(byte ByByte1, byte ByByte2, byte ByByte3, byte ByByte4, byte ByByte5, byte ByByte6, byte ByByte7)
        {
            return CalculateCheckSum(new byte[] { ByByte1, ByByte2, ByByte3, ByByte4, ByByte5, ByByte6, ByByte7 });
        }

        public static byte CalculateCheckSum(params byte[] ByBytes)
        {
            // Null input throws, but an empty array is allowed and gives a checksum of 0.
            if(ByBytes == null)
            {
                ArgumentNullException ArgumentNullException = new ArgumentNullException("ByBytes");
                throw ArgumentNullException;
            }

            // The sum uses an int so it cannot wrap while adding. The mask afterwards keeps only
            // the low byte, so 0x1FF becomes 0xFF.
            int Value = 0;
            for(int i = 0; i < ByBytes.Length; i++)
            {
                Value += ByBytes[i];
            }
            byte Result = 0;
            Result = (byte)(Value & 0xff);

            return Result;
        }
    }
}
