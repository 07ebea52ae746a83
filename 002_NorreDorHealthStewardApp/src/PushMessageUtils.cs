using NorreDor.HealthSteward;
using Plugin.FirebasePushNotification;

namespace NorreDor.HealthStewardApp
{
    /// <summary>
    /// The app's side of push notifications (HomePage subscribes to their events).
    /// </summary>
    public static class PushMessageUtils
    {
        /// <summary>
        /// Registers this install for push: the push service hands it its token, which login and
        /// token validation then send (Globals.NotificationToken).
        /// </summary>
        public static void Initialize()
        {
            string Token = CrossFirebasePushNotification.Current.Token;
            Logs.LogOfTraceAsync(nameof(PushMessageUtils), nameof(Initialize), "Token", string.IsNullOrEmpty(Token) ? "(empty)" : "(received)");
        }
    }
}
