using System.Formats.Asn1;
using System.Security.Cryptography;
using System.Threading.Tasks;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// The device's keys: an RSA key pair (its halves as the DER of PKCS#1 RSAPublicKey and
    /// RSAPrivateKey, the form DralaTix.Security.RSA reads) and an AES key, made on the first
    /// start, kept in TempPropertyManager and loaded into Globals.DevicePublicKey,
    /// DevicePrivateKey and AesKey on every start.
    /// </summary>
    public static class KeyStore
    {
        public static Task Initialize()
        {
            byte[] PublicKey = TempPropertyManager.Get<byte[]>("DevicePublicKey");
            byte[] PrivateKey = TempPropertyManager.Get<byte[]>("DevicePrivateKey");
            if (PublicKey == null || PrivateKey == null)
            {
                using (RSA Rsa = RSA.Create())
                {
                    Rsa.KeySize = 2048;
                    RSAParameters Key = Rsa.ExportParameters(true);
                    PublicKey = Encode(Key.Modulus, Key.Exponent);
                    PrivateKey = Encode(0, Key.Modulus, Key.Exponent, Key.D, Key.P, Key.Q, Key.DP, Key.DQ, Key.InverseQ);
                }
                TempPropertyManager.Set("DevicePublicKey", PublicKey);
                TempPropertyManager.Set("DevicePrivateKey", PrivateKey);
            }
            Globals.DevicePublicKey = PublicKey;
            Globals.DevicePrivateKey = PrivateKey;
            return Task.CompletedTask;
        }

        public static Task InitializeAes()
        {
            byte[] Key = TempPropertyManager.Get<byte[]>("AesKey");
            if (Key == null)
            {
                using (Aes Aes = Aes.Create())
                {
                    Key = Aes.Key;
                }
                TempPropertyManager.Set("AesKey", Key);
            }
            Globals.AesKey = Key;
            return Task.CompletedTask;
        }

        /// <summary>
        /// A DER SEQUENCE of the integers: an int as itself (the private key's version), bytes as
        /// an unsigned big-endian number, without the leading zero bytes that RSAParameters pads
        /// its values with (DER refuses them).
        /// </summary>
        private static byte[] Encode(params object[] ByIntegers)
        {
            var Writer = new AsnWriter(AsnEncodingRules.DER);
            using (Writer.PushSequence())
            {
                foreach (object LoopInteger in ByIntegers)
                {
                    if (LoopInteger is int Small) { Writer.WriteInteger(Small); }
                    else
                    {
                        byte[] Bytes = (byte[])LoopInteger;
                        int Start = 0;
                        while (Start < Bytes.Length - 1 && Bytes[Start] == 0) { Start++; }
                        Writer.WriteIntegerUnsigned(new System.ReadOnlySpan<byte>(Bytes, Start, Bytes.Length - Start));
                    }
                }
            }
            return Writer.Encode();
        }
    }
}
