using System.Net;
using System.Net.Security;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// How the app's web requests trust a server's certificate.
    /// </summary>
    public static class CertificateManager
    {
        /// <summary>
        /// A server's certificate is trusted when the system's own check finds no fault in it.
        /// </summary>
        public static void Initialize()
        {
            ServicePointManager.ServerCertificateValidationCallback = (Sender, Certificate, Chain, Errors) => Errors == SslPolicyErrors.None;
        }
    }
}
