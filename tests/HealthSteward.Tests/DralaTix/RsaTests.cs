/*
 * Checks that DralaTix RSA decryption takes a cipher made of several PKCS#1 v1.5 blocks and joins
 * their plaintexts back into one text.
 */
using System.Linq;
using System.Text;
using Xunit;

namespace HealthSteward.Tests.Utilities
{
    public class RsaTests
    {
        [Fact]
        public void DecryptsBlockByBlockWithAPkcs1PrivateKey()
        {
            using (var Key = System.Security.Cryptography.RSA.Create(2048))
            {
                // Longer than one 2048-bit block can carry, so it is sent in two.
                byte[] Plain = Encoding.UTF8.GetBytes("{\"Code\":0,\"Data\":\"" + new string('K', 300) + "\"}");
                // Each 2048-bit block is 256 bytes of cipher, so Decrypt has to cut the cipher
                // into pieces of that size. ExportRSAPrivateKey gives the key in PKCS#1 form.
                byte[] Cipher = Key.Encrypt(Plain.Take(200).ToArray(), System.Security.Cryptography.RSAEncryptionPadding.Pkcs1)
                    .Concat(Key.Encrypt(Plain.Skip(200).ToArray(), System.Security.Cryptography.RSAEncryptionPadding.Pkcs1)).ToArray();

                Assert.Equal(Plain, DralaTix.Security.RSA.Decrypt(Cipher, Key.ExportRSAPrivateKey()));
            }
        }
    }
}
