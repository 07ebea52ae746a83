// A stand-in for nexus.core (part of ble.net), written for this project: base-16 text to bytes.
using System;

namespace nexus.core.text
{
    public static class EncodingUtils
    {
        /// <summary>
        /// "A1B2" gives { 0xA1, 0xB2 }; ByLowercase says which letter case the text is written in.
        /// </summary>
        public static byte[] DecodeAsBase16(this string ByText, bool ByLowercase)
        {
            var Result = new byte[ByText.Length / 2];
            for (int i = 0; i < Result.Length; i++)
            {
                Result[i] = Convert.ToByte(ByText.Substring(i * 2, 2), 16);
            }
            return Result;
        }
    }
}
