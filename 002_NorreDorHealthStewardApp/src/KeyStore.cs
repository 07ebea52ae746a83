using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// The device's keys: an RSA key pair (its public and private halves as the UTF-8 bytes of
    /// their XML form) and an AES key, made on the first start, kept in TempPropertyManager and
    /// loaded into Globals.DevicePublicKey, DevicePrivateKey and AesKey on every start.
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
                    PublicKey = Encoding.UTF8.GetBytes(Rsa.ToXmlString(false));
                    PrivateKey = Encoding.UTF8.GetBytes(Rsa.ToXmlString(true));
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
    }
}
