using System;
using System.Collections.Generic;
using System.Formats.Asn1;
using System.Security.Cryptography;

namespace DralaTix.Security
{
    /// <summary>
    /// RSA with the private key given as bytes: the DER of a PKCS#1 RSAPrivateKey. Data longer than
    /// one key-size block is decrypted block by block; each block carries PKCS#1 v1.5 padding.
    /// </summary>
    public static class RSA
    {
        public static byte[] Decrypt(byte[] ByData, byte[] ByPrivateKey)
        {
            using (var Rsa = System.Security.Cryptography.RSA.Create())
            {
                Rsa.ImportParameters(ReadPrivateKey(ByPrivateKey));
                int BlockSize = Rsa.KeySize / 8;
                var Result = new List<byte>();
                for (int i = 0; i < ByData.Length; i += BlockSize)
                {
                    var Block = new byte[Math.Min(BlockSize, ByData.Length - i)];
                    Array.Copy(ByData, i, Block, 0, Block.Length);
                    Result.AddRange(Rsa.Decrypt(Block, RSAEncryptionPadding.Pkcs1));
                }
                return Result.ToArray();
            }
        }

        /// <summary>
        /// RSAPrivateKey ::= SEQUENCE { version, modulus, publicExponent, privateExponent, prime1,
        /// prime2, exponent1, exponent2, coefficient }
        /// </summary>
        private static RSAParameters ReadPrivateKey(byte[] ByKey)
        {
            AsnReader Sequence = new AsnReader(ByKey, AsnEncodingRules.DER).ReadSequence();
            Sequence.ReadIntegerBytes();
            byte[] Modulus = Unsigned(Sequence.ReadIntegerBytes(), 0);
            int Half = (Modulus.Length + 1) / 2;
            return new RSAParameters
            {
                Modulus = Modulus,
                Exponent = Unsigned(Sequence.ReadIntegerBytes(), 0),
                D = Unsigned(Sequence.ReadIntegerBytes(), Modulus.Length),
                P = Unsigned(Sequence.ReadIntegerBytes(), Half),
                Q = Unsigned(Sequence.ReadIntegerBytes(), Half),
                DP = Unsigned(Sequence.ReadIntegerBytes(), Half),
                DQ = Unsigned(Sequence.ReadIntegerBytes(), Half),
                InverseQ = Unsigned(Sequence.ReadIntegerBytes(), Half)
            };
        }

        /// <summary>
        /// A DER integer without its sign byte, left-padded with zeros to ByLength (RSAParameters
        /// wants D as long as the modulus and the CRT values half as long).
        /// </summary>
        private static byte[] Unsigned(ReadOnlyMemory<byte> ByValue, int ByLength)
        {
            ReadOnlySpan<byte> Value = ByValue.Span;
            while (Value.Length > 1 && Value[0] == 0)
            {
                Value = Value.Slice(1);
            }
            byte[] Result = new byte[Math.Max(ByLength, Value.Length)];
            Value.CopyTo(new Span<byte>(Result, Result.Length - Value.Length, Value.Length));
            return Result;
        }
    }
}
